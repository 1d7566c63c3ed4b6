// Stand-in for the school result server reached by XDHttpPost (001_SolveNor/src/SolveNor/XDHttpPost.cs):
// answers its form posts (type 01 schools, 02 grades/teachers, 03 classes, 04 upload) on 127.0.0.1
// from the small data set below; uploads are kept in memory and appended to a log file.
// Usage: mono XDServer.exe [port=8090] [uploadLog=uploads.log]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace XDServer
{
    public class Server
    {
        /// <summary>Same placeholder key the client signs with.</summary>
        const string SignKey = "YOUR_SIGN_KEY";

        // school id -> name; school id -> grades, teachers; school id + "/" + grade id -> classes
        public readonly Dictionary<string, string> Schools = new Dictionary<string, string> { { "1", "第一中学" }, { "2", "第二中学" } };
        public readonly Dictionary<string, string> Grades = new Dictionary<string, string> { { "7", "初一" }, { "8", "初二" } };
        public readonly Dictionary<string, string> Teachers = new Dictionary<string, string> { { "11", "王老师" }, { "12", "李老师" } };
        public readonly List<string> Uploads = new List<string>();

        readonly HttpListener listener = new HttpListener();
        readonly JavaScriptSerializer json = new JavaScriptSerializer();
        readonly string logFile;

        public Server(int port, string logFile)
        {
            this.logFile = logFile;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start() { listener.Start(); listener.BeginGetContext(OnContext, null); }
        public void Stop() { listener.Close(); }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try { ctx = listener.EndGetContext(ar); listener.BeginGetContext(OnContext, null); }
            catch { return; }
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            byte[] data = Encoding.UTF8.GetBytes(Answer(body));
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }

        /// <summary>The client sends key=value pairs joined by '&' without URL encoding.</summary>
        public string Answer(string body)
        {
            var f = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) f[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
            string type = Get(f, "type");
            if (Get(f, "sign") != Md5("from_id=" + Get(f, "from_id") + "&type=" + type + "&timestamp=" + Get(f, "timestamp") + "||" + SignKey))
                return Ret("1", "签名错误", null);
            string school = Get(f, "school_id");
            if (type != "01" && !Schools.ContainsKey(school)) return Ret("2", "学校不存在", null);
            switch (type)
            {
                case "01":
                    return Ret("0", "", Schools.Select(kv => new { id = kv.Key, text = kv.Value }).ToArray());
                case "02":
                    return Ret("0", "", new
                    {
                        grades = Grades.Select(kv => new { id = kv.Key, text = kv.Value }).ToArray(),
                        teachers = Teachers.Select(kv => new { teachers_id = kv.Key, teachers_name = kv.Value }).ToArray()
                    });
                case "03":
                    string grade = Get(f, "grades_id");
                    if (!Grades.ContainsKey(grade)) return Ret("3", "年级不存在", null);
                    return Ret("0", "", new { classes = Enumerable.Range(1, 3).Select(n => new { id = grade + "0" + n, text = Grades[grade] + "(" + n + ")班" }).ToArray() });
                case "04":
                    string cls = Get(f, "class_id");
                    if (cls.Length < 2 || !Grades.ContainsKey(cls.Substring(0, cls.Length - 2))) return Ret("4", "班级不存在", null);
                    object[] content;
                    try { content = json.Deserialize<object[]>(Get(f, "content")); }
                    catch { return Ret("5", "数据格式错误", null); }
                    string line = school + "\t" + Get(f, "teacher_id") + "\t" + cls + "\t" + Get(f, "course") + "\t" + Get(f, "content");
                    lock (Uploads) { Uploads.Add(line); if (logFile != null) File.AppendAllText(logFile, line + Environment.NewLine); }
                    return Ret("0", "", content.Length.ToString());
            }
            return Ret("9", "未知请求", null);
        }

        static string Get(Dictionary<string, string> f, string key) { string v; return f.TryGetValue(key, out v) ? v : ""; }

        string Ret(string code, string msg, object data) { return json.Serialize(new { retCode = code, retMessage = msg, retData = data }); }

        static string Md5(string s)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.Default.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            var server = new Server(port, args.Length > 1 ? args[1] : "uploads.log");
            server.Start();
            Console.WriteLine("XDServer on http://127.0.0.1:" + port + "/ ; Ctrl+C or kill stops it.");
            // It runs until it is stopped, also in the background, where its input ends at once.
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
