// Stand-in for a YetiShare file-hosting server (its API v2), which can't be had here: a small HTTP server over a folder,
// answering the calls LibYeti makes: /authorize, /folder/listing, /file/info, /file/delete, /file/upload, /file/download
// (and /file/get, the url /file/download hands out). The folder's sub-folders are the account's folders and its files
// the files; an id is the path under the folder ("" is the root). /authorize checks key1/key2 against the keys the
// server was started with; a wrong key pair or access_token gets the API's error {"status":"error","response":...}.
// Usage: YetiServer.exe FOLDER [ROOT_URL (http://127.0.0.1:8088/api/v2)] [KEY1 (key1)] [KEY2 (key2)]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace YetiServer
{
    public sealed class YetiServer : IDisposable
    {
        private const string AccountId = "1";
        private readonly string m_folder, m_key1, m_key2;
        private readonly HttpListener m_listener = new HttpListener();
        private readonly HashSet<string> m_tokens = new HashSet<string>();

        public string RootUrl { get; }

        public YetiServer(string folder, string rootUrl, string key1, string key2)
        {
            m_folder = Path.GetFullPath(folder);
            RootUrl = rootUrl.TrimEnd('/');
            m_key1 = key1;
            m_key2 = key2;
            m_listener.Prefixes.Add(RootUrl + "/");
        }

        public static void Main(string[] args)
        {
            using (var server = new YetiServer(args[0], args.Length > 1 ? args[1] : "http://127.0.0.1:8088/api/v2",
                                               args.Length > 2 ? args[2] : "key1", args.Length > 3 ? args[3] : "key2"))
            {
                server.Start();
                Console.WriteLine("Yeti stand-in at " + server.RootUrl + " over " + server.m_folder);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            m_listener.Start();
            Task.Run(async () =>
            {
                while (m_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await m_listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    var _ = Task.Run(() => Handle(context));
                }
            });
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            object answer;
            try
            {
                string call = context.Request.Url.AbsolutePath.Substring(new Uri(RootUrl).AbsolutePath.TrimEnd('/').Length);
                HttpContent upload = null;
                NameValueCollection form = call == "/file/get" ? context.Request.Url.ParseQueryString() : ReadForm(context.Request, out upload);
                if (call == "/authorize")
                    answer = Authorize(form["key1"], form["key2"]);
                else if (!Authorized(form))
                    answer = Error("Could not validate access_token and account_id, please reauthenticate or try again.");
                else if (call == "/file/get")
                {
                    using (var file = File.OpenRead(FilePath(form["file_id"])))
                        file.CopyTo(context.Response.OutputStream);
                    context.Response.Close();
                    return;
                }
                else
                    answer = Answer(call, form, upload);
            }
            catch (Exception e)
            {
                answer = Error(e.Message);
            }
            byte[] json = System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(json, 0, json.Length);
            context.Response.Close();
        }

        private object Answer(string call, NameValueCollection form, HttpContent upload)
        {
            switch (call)
            {
                case "/folder/listing":
                    string folder = FolderPath(form["parent_folder_id"]);
                    return Success(new
                    {
                        folders = Directory.GetDirectories(folder).OrderBy(d => d).Select(d => new { id = Id(d), parentId = ParentId(d), folderName = Path.GetFileName(d) }),
                        files = Directory.GetFiles(folder).OrderBy(f => f).Select(FileInfo)
                    });
                case "/file/info":
                    return Success(FileInfo(FilePath(form["file_id"])));
                case "/file/delete":
                    File.Delete(FilePath(form["file_id"]));
                    return new { response = "File deleted.", _status = "success" };
                case "/file/download":
                    FilePath(form["file_id"]);
                    return Success(new { download_url = RootUrl + "/file/get?access_token=" + Uri.EscapeDataString(form["access_token"]) + "&account_id=" + AccountId + "&file_id=" + Uri.EscapeDataString(form["file_id"]) });
                case "/file/upload":
                    if (upload == null)
                        return Error("No file uploaded (upload_file).");
                    string target = Path.Combine(FolderPath(form["folder_id"]), Path.GetFileName(upload.Headers.ContentDisposition.FileName.Trim('"')));
                    File.WriteAllBytes(target, upload.ReadAsByteArrayAsync().Result);
                    return Success(FileInfo(target));
                default:
                    return Error("Endpoint not found: " + call);
            }
        }

        private object Authorize(string key1, string key2)
        {
            if (key1 != m_key1 || key2 != m_key2)
                return Error("Could not authenticate user. The key pair did not match.");
            string token = Guid.NewGuid().ToString("N");
            lock (m_tokens) m_tokens.Add(token);
            return Success(new { access_token = token, account_id = AccountId });
        }

        private bool Authorized(NameValueCollection form)
        {
            lock (m_tokens) return form["account_id"] == AccountId && form["access_token"] != null && m_tokens.Contains(form["access_token"]);
        }

        /// <summary>The fields of a form-urlencoded or a multipart body; 'upload' is the part named upload_file, if any.</summary>
        private static NameValueCollection ReadForm(HttpListenerRequest request, out HttpContent upload)
        {
            upload = null;
            var body = new StreamContent(request.InputStream);
            body.Headers.ContentType = MediaTypeHeaderValue.Parse(request.ContentType ?? "application/x-www-form-urlencoded");
            if (!body.IsMimeMultipartContent())
                return body.ReadAsFormDataAsync().Result;
            var form = new NameValueCollection();
            foreach (HttpContent part in body.ReadAsMultipartAsync().Result.Contents)
            {
                string name = part.Headers.ContentDisposition.Name.Trim('"');
                if (name == "upload_file")
                    upload = part;
                else
                    form[name] = part.ReadAsStringAsync().Result;
            }
            return form;
        }

        private object FileInfo(string path)
        {
            var info = new FileInfo(path);
            return new { id = Id(path), filename = info.Name, folderId = ParentId(path), fileSize = info.Length, uploadedDate = info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") };
        }

        private string Id(string path) => path.Substring(m_folder.Length).Trim(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');

        private string ParentId(string path)
        {
            string parent = Id(Path.GetDirectoryName(path));
            return parent.Length == 0 ? null : parent;
        }

        private string FullPath(string id)
        {
            string path = Path.GetFullPath(Path.Combine(m_folder, (id ?? "").Replace('/', Path.DirectorySeparatorChar)));
            if (path != m_folder && !path.StartsWith(m_folder + Path.DirectorySeparatorChar))
                throw new ArgumentException("Invalid id.");
            return path;
        }

        private string FolderPath(string id)
        {
            string path = FullPath(id);
            if (!Directory.Exists(path))
                throw new DirectoryNotFoundException("Could not find folder.");
            return path;
        }

        private string FilePath(string id)
        {
            string path = FullPath(id);
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file.");
            return path;
        }

        private static object Success(object data) => new { data, _status = "success", _datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };

        private static object Error(string message) => new { status = "error", response = message, _datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
    }
}
