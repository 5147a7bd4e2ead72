// Shared plumbing of the HTTP stand-ins in this program: an HttpListener bound to 127.0.0.1 on one port, each request
// served on a pool thread under the stand-in's lock, the request body read as UTF-8 text, and small reply builders.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    // An error a stand-in answers with its own status code and message.
    class StandInError : Exception
    {
        public int Status { get; }
        public StandInError(int status, string message) : base(message) { Status = status; }
    }

    class Request
    {
        public string Method;
        public string Path;              // unescaped absolute path, e.g. /food-orders/42/cancel
        public NameValueCollection Query;
        public NameValueCollection Headers;
        public string Body;

        public JToken Json()
        {
            if (string.IsNullOrWhiteSpace(Body)) throw new StandInError(400, "A JSON body is required");
            try { return JToken.Parse(Body); }
            catch (JsonException e) { throw new StandInError(400, "The body is not JSON: " + e.Message); }
        }

        // Form fields of the body. The callers post "name=" + JSON without URL-encoding it (M320HttpOps), so a value that
        // starts with '{' or '[' is taken raw up to its closing bracket; other values are URL-decoded.
        public Dictionary<string, string> Form()
        {
            var fields = new Dictionary<string, string>(StringComparer.Ordinal);
            string s = Body ?? "";
            int i = 0;
            while (i < s.Length)
            {
                int eq = s.IndexOf('=', i), amp = s.IndexOf('&', i);
                if (eq < 0 || (amp >= 0 && amp < eq))
                {
                    int stop = amp < 0 ? s.Length : amp;
                    if (stop > i) fields[Decode(s.Substring(i, stop - i))] = "";
                    i = stop + 1;
                    continue;
                }
                string name = Decode(s.Substring(i, eq - i));
                int start = eq + 1, end = -1;
                string value = null;
                if (start < s.Length && (s[start] == '{' || s[start] == '['))
                {
                    end = JsonEnd(s, start);
                    if (end >= 0 && (end == s.Length || s[end] == '&')) value = s.Substring(start, end - start);
                }
                if (value == null)
                {
                    end = s.IndexOf('&', start);
                    if (end < 0) end = s.Length;
                    value = Decode(s.Substring(start, end - start));
                }
                fields[name] = value;
                i = end + 1;
            }
            return fields;
        }

        static string Decode(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

        // Index just past the bracket that closes the one at start, or -1.
        static int JsonEnd(string s, int start)
        {
            int depth = 0;
            bool inString = false;
            for (int i = start; i < s.Length; i++)
            {
                char c = s[i];
                if (inString)
                {
                    if (c == '\\') i++;
                    else if (c == '"') inString = false;
                    continue;
                }
                if (c == '"') inString = true;
                else if (c == '{' || c == '[') depth++;
                else if (c == '}' || c == ']')
                {
                    if (--depth == 0) return i + 1;
                }
            }
            return -1;
        }
    }

    class Reply
    {
        public int Status = 200;
        public string ContentType = "text/plain; charset=utf-8";
        public string Body = "";

        public static Reply Json(JToken body, int status = 200) =>
            new Reply { Status = status, ContentType = "application/json; charset=utf-8", Body = body.ToString(Formatting.None) };
        public static Reply Xml(string body, int status = 200) =>
            new Reply { Status = status, ContentType = "text/xml; charset=utf-8", Body = body };
        public static Reply Text(string body, int status = 200) => new Reply { Status = status, Body = body };
        public static Reply Empty(int status = 200) => new Reply { Status = status };
    }

    abstract class HttpStandIn
    {
        readonly HttpListener listener = new HttpListener();
        protected readonly object Gate = new object();

        public int Port { get; }
        public abstract string Name { get; }
        public abstract string Address { get; }

        protected HttpStandIn(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = Name }.Start();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { if (!listener.IsListening) return; continue; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            Reply reply;
            var r = ctx.Request;
            string path = r.Url.AbsolutePath;
            try
            {
                string body;
                using (var reader = new StreamReader(r.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                var req = new Request
                {
                    Method = r.HttpMethod,
                    Path = Uri.UnescapeDataString(path),
                    Query = r.QueryString,
                    Headers = r.Headers,
                    Body = body
                };
                lock (Gate) reply = Handle(req);
            }
            catch (StandInError e) { reply = Error(e.Status, e.Message); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            { reply = Error(400, e.GetType().Name + ": " + e.Message); }
            catch (Exception e) { reply = Error(500, e.GetType().Name + ": " + e.Message); }

            Console.WriteLine("{0:HH:mm:ss} [{1}] {2} {3} -> {4}", DateTime.Now, Name, r.HttpMethod, r.Url.PathAndQuery, reply.Status);
            try
            {
                var bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception e) { Console.WriteLine("[{0}] reply not sent: {1}", Name, e.Message); }
        }

        protected abstract Reply Handle(Request req);

        // How this stand-in reports an error (JSON unless a stand-in answers otherwise).
        protected virtual Reply Error(int status, string message) => Reply.Json(new JObject { ["message"] = message }, status);

        protected static StandInError NotFound(Request req) => new StandInError(404, "No " + req.Method + " " + req.Path + " here");
    }
}
