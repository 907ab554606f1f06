using System.IO;
using Amazon.S3.Util;

namespace LibAWS.Utils
{
    /// <summary>Content type of a file to upload, from its extension (the AWS SDK's own table).</summary>
    public static class MimeTypes
    {
        public static string GetType(FileInfo file)
        {
            return AmazonS3Util.MimeTypeFromExtension(file.Extension);
        }
    }
}
