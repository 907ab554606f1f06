/*
 * Builds an in-memory tree from an S3 bucket listing. LocalS3BucketInfo walks the listed objects
 * once. A key without '/' becomes a LocalS3FileInfo in the bucket's own file list. A key with '/'
 * becomes a LocalS3FolderInfo named after its first segment, and the files of folders with the
 * same name are merged into the first one listed. LocalS3Obj is the shared base holding the bucket
 * name, file name and folder and file lists, and each level overrides RemoveFile and RootPath.
 * S3ObjectInfo joins a bucket-plus-segments path into a key, and S3DroidSettings is the shape that
 * S3SettingsReader fills from JSON.
 */
using Amazon.S3;
using Amazon.S3.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LibAWS.DataDefs
{
    public class LocalS3FileInfo : LocalS3Obj
    {
        public DateTime LastModified { get; set; }
        public S3StorageClass StorageClass { get; set; }
        public string FileSize { get; set; }
        public LocalS3FileInfo(S3Object oneObject)
        {
            // Empty parts are dropped and the last part is the name, so "a/b/c.txt" gives "c.txt"
            // and "docs/" gives "docs"; a key made only of slashes gives an empty array, and
            // indexing it throws.
            string[] path = oneObject.Key.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            FileName = path[path.Length - 1];
            LastModified = oneObject.LastModified;
            StorageClass = oneObject.StorageClass;
            FileSize = ConvertToHimanFriendly(oneObject.Size);
            BucketName = oneObject.BucketName;
        }

        /// <summary>
        /// Describes an entry that did not come from a listing: the storage class is the literal
        /// "LOCAL" rather than an S3 value, and the int size widens to long for the conversion.
        /// </summary>
        public LocalS3FileInfo(string bucketName, string fileName, DateTime lastModified, int fileSize)
        {
            FileName = fileName;
            LastModified = lastModified;
            StorageClass = "LOCAL";
            FileSize = ConvertToHimanFriendly(fileSize);
            BucketName = bucketName;
        }

        /// <summary>
        /// Divides by 1024 until under 1024 or at TB, so 1536 gives "1.5 KB", 1048576 gives "1 MB"
        /// and 1023 stays "1023 B"; "0.##" keeps at most two decimals, and the separator follows
        /// the current culture.
        /// </summary>
        private string ConvertToHimanFriendly(long len)
        {
            string[] sizes = { "B", "KB", "MB", "GB", "TB" };
            int order = 0;
            double size = len;
            while (size >= 1024 && order < sizes.Length - 1)
            {
                order++;
                size = size / 1024;
            }

            return String.Format("{0:0.##} {1}", size, sizes[order]);
        }

        /// <summary>
        /// A file at bucket level has no prefix, so its name alone is its key.
        /// </summary>
        public override string RootPath()
        {
            return this.FileName;
        }
    }

    public class LocalS3FolderInfo : LocalS3Obj
    {
        public string FolderName { get; set; }
        /// <summary>
        /// For "photos/2020/a.jpg" the folder is "photos" and the file below it keeps "2020/a.jpg"
        /// as its name.
        /// </summary>
        public LocalS3FolderInfo(S3Object oneObject) : base()
        {
            this.BucketName = oneObject.BucketName;
            this.FoldersList = new List<LocalS3FolderInfo>();
            this.FilesList = new List<LocalS3FileInfo>();
            string[] items = oneObject.Key.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            FolderName = items[0];
            // Only the segments between the first and the last are handled here, e.g. "2020" in
            // the example above.
            for (int j = 1; j < items.Length - 1; j++)
            {
                LocalS3FolderInfo newFolder = new LocalS3FolderInfo(items[j]);
                AddNewFolder(newFolder);
            }

            // The file is built from the whole object so size, date, storage class and bucket come
            // from it; only the name is replaced next.
            LocalS3FileInfo newFile = new LocalS3FileInfo(oneObject);
            newFile.FileName = oneObject.Key.Substring(oneObject.Key.IndexOf('/') + 1); // the key under this folder: files of nested folders keep their path
            if (!oneObject.Key.EndsWith("/")) // a "folder/" marker is not a file
                this.FilesList.Add(newFile);
        }

        /// <summary>
        /// Files of a folder already in FoldersList are appended to the listed folder found by
        /// name.
        /// </summary>
        private void AddNewFolder(LocalS3FolderInfo newFolder)
        {
            if (FoldersList.Contains(newFolder))
            {
                LocalS3FolderInfo thatInfo = GetFolderInfo(newFolder);
                thatInfo.FilesList.AddRange(newFolder.FilesList);
            }
        }

        /// <summary>
        /// Linear search by FolderName; returns the first match, or null when none matches.
        /// </summary>
        private LocalS3FolderInfo GetFolderInfo(LocalS3FolderInfo thatInfo)
        {
            foreach (LocalS3FolderInfo folderInfo in this.FoldersList)
            {
                if (folderInfo.FolderName == thatInfo.FolderName)
                {
                    return folderInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Leaves BucketName null; both lists start empty.
        /// </summary>
        public LocalS3FolderInfo(string folderName)
        {
            this.FolderName = folderName;
            this.FoldersList = new List<LocalS3FolderInfo>();
            this.FilesList = new List<LocalS3FileInfo>();
        }

        /// <summary>
        /// Matches FileName exactly, and for files in a folder that is the path under the folder,
        /// e.g. "2020/a.jpg", not just the last segment.
        /// </summary>
        public override void RemoveFile(string filename)
        {
            for (int j = 0; j < FilesList.Count; j++)
            {
                if (this.FilesList[j].FileName == filename)
                {
                    this.FilesList.Remove(this.FilesList[j]);
                }
            }
        }

        /// <summary>
        /// Together with a contained file's name this rebuilds the key: "photos/" + "2020/a.jpg".
        /// </summary>
        public override string RootPath()
        {
            return this.FolderName + "/" ;
        }

        public override string ToString()
        {
            return "Bucket Name: " + this.BucketName + " Folder: " + this.FolderName;
        }
    }

    /// <summary>
    /// The public constructor creates no lists, so subclasses create them; LocalS3FileInfo does
    /// not, and its FoldersList and FilesList stay null.
    /// </summary>
    public class LocalS3Obj
    {
        string m_bucketName = null;
        string m_fileName = null;
        public List<LocalS3FolderInfo> FoldersList { get; set; }
        public List<LocalS3FileInfo> FilesList { get; set; }
        public string BucketName
        {
            get { return m_bucketName;  }
            set { this.m_bucketName = value; }
        }
        public string FileName
        {
            get { return m_fileName; }
            set { this.m_fileName = value; }
        }

        private LocalS3Obj(string bucketName)
        {
            this.m_bucketName = bucketName;
        }

        public LocalS3Obj(){ }

        /// <summary>
        /// The defaults remove nothing and give an empty prefix.
        /// </summary>
        public virtual void RemoveFile(string filename) { }
        public virtual string RootPath() { return ""; }
    }

    public class S3DroidSettings
    {
        public string WeatherApi { get; }
        public string WeatherMSN { get; }
        public string LicenseApi { get; set; }
    }

    /// <summary>
    /// Path holds the bucket name first and the key segments after it.
    /// </summary>
    class S3ObjectInfo
    {
        List<string> Path;

        public string BucketName { get { if (this.Path.Count > 0) { return this.Path[0]; } else { return ""; } } private set { } }
        /// <summary>
        /// Needs a bucket plus at least one segment; a path of ["b"] gives "".
        /// </summary>
        public string FileName { get { if (this.Path.Count > 1) { return this.Path[this.Path.Count - 1]; } else { return ""; } } private set { } }
        public string Key
        {
            // Joins every entry after the first with '/', so ["b", "x", "y.txt"] gives "x/y.txt";
            // GetS3Path builds the same string.
            get
            {
                StringBuilder sb = new StringBuilder();
                for (int j =1; j< this.Path.Count;j++)
                {
                    sb.Append(this.Path[j]);
                    if (j < this.Path.Count - 1)
                    {
                        sb.Append("/");
                    }
                }

                return sb.ToString();
            }
            private set { }


        }

        /// <summary>
        /// Keeps the caller's list itself, so AddPath also changes that list.
        /// </summary>
        public S3ObjectInfo(List<string> objectPath)
        {
            this.Path = objectPath;
        }

        public S3ObjectInfo()
        {
            this.Path = new List<string>();
        }

        public void AddPath(string path) { Path.Add(path); }

        public string GetS3Path()
        {
            StringBuilder sb = new StringBuilder();
            for (int j = 1; j < this.Path.Count; j++)
            {
                sb.Append(this.Path[j]);
                if (j < this.Path.Count - 1)
                {
                    sb.Append("/");
                }
            }

            return sb.ToString();
        }
    }

    public class LocalS3BucketInfo : LocalS3Obj
    {
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// Only the objects in this one response are included.
        /// </summary>
        public LocalS3BucketInfo(string name, DateTime creationDate, ListObjectsResponse s3objList) : base()
        {
            this.BucketName = name;
            this.CreationDate = creationDate;
            this.FoldersList = new List<LocalS3FolderInfo>();
            this.FilesList = new List<LocalS3FileInfo>();

            foreach (S3Object oneObject in s3objList.S3Objects)
            {
                oneObject.BucketName = name; // the SDK sets it only when the listing names the bucket before its objects
                // "a/b.txt" goes to folder "a", while "b.txt" stays a file of the bucket.
                if (oneObject.Key.Contains("/"))
                {
                    LocalS3FolderInfo info = new LocalS3FolderInfo(oneObject);
                    AddNewFolder(info);
                }
                else
                {
                    LocalS3FileInfo info = new LocalS3FileInfo(oneObject);
                    this.FilesList.Add(info);
                }
            }
        }
        public override string RootPath()
        {
            return "";
        }

        /// <summary>
        /// When "photos/a.jpg" and then "photos/b.jpg" arrive, the second folder's file joins the
        /// first, so one folder exists per first segment; the second folder object is dropped.
        /// </summary>
        private void AddNewFolder(LocalS3FolderInfo newFolder)
        {
            LocalS3FolderInfo thatInfo = null;

            thatInfo = GetFolderInfo(newFolder);
            if (thatInfo != null)
            {
                thatInfo.FilesList.AddRange(newFolder.FilesList);
            }
            else
            {
                FoldersList.Add(newFolder);
            }
        }

        private LocalS3FolderInfo GetFolderInfo(LocalS3FolderInfo thatInfo)
        {
            foreach (LocalS3FolderInfo folderInfo in this.FoldersList)
            {
                if (folderInfo.FolderName == thatInfo.FolderName)
                {
                    return folderInfo;
                }
            }

            return null;
        }
        /// <summary>
        /// Reaches only bucket-level files; files inside folders are removed through their folder.
        /// </summary>
        public override void RemoveFile(string filename)
        {
            for (int j = 0; j < FilesList.Count; j++)
            {
                if (this.FilesList[j].FileName == filename)
                {
                    this.FilesList.Remove(this.FilesList[j]);
                }
            }
        }

        public override string ToString()
        {
            return " BucketName: " + this.BucketName;
        }
    }
}
