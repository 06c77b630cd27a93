/*
 * Stand-in for the OLX site: an HttpListener that serves the two routes the plug-in calls from a
 * JSON data file ({"ads": [{id, user_id, title}], "users": [sellers]}). The search returns the ads
 * whose title holds the query, ignoring case, two a page from page 1; a seller is found by id.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace OlxSite
{
    public class OlxServer : IDisposable
    {
        private const int PageSize = 2;
        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;

        public OlxServer(string prefix, string json)
        {
            data = JObject.Parse(json);
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return; // the listener was stopped
            }
            var found = Answer(context.Request);
            context.Response.StatusCode = found == null ? 404 : 200;
            var body = Encoding.UTF8.GetBytes(new JObject { ["data"] = found }.ToString());
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private JToken Answer(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath;
            if (path == "/api/relevance/v4/search")
            {
                var query = request.QueryString["query"] ?? "";
                int.TryParse(request.QueryString["page"], out var page);
                return new JArray(data["ads"]
                    .Where(ad => ((string)ad["title"]).IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Skip((page - 1) * PageSize).Take(PageSize));
            }
            const string users = "/api/users/";
            if (path.StartsWith(users))
                return data["users"].FirstOrDefault(user => (string)user["id"] == path.Substring(users.Length));
            return null;
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            var json = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "olx.json"));
            using (new OlxServer(prefix, json))
            {
                Console.WriteLine("OLX stand-in listening on " + prefix + "; Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
