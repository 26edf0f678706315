// Stand-in for Facebook's servers: the sign-in site (dialog/oauth, connect/login_success.html)
// and the Graph server (oauth/access_token, friends, feed, home, posting, comments and likes), on
// 127.0.0.1. Users, friends and posts start from data.json and live in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FacebookServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly JArray users;
        private readonly JArray posts;
        private readonly HashSet<string> codes = new HashSet<string>();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Random random = new Random();
        private int nextId = 1;

        public Server(string dataFile)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            users = (JArray)data["users"];
            posts = (JArray)data["posts"];
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8431;
            Server server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server.Start(port);
            Console.WriteLine("Facebook stand-in on http://127.0.0.1:" + port + "/ ; Enter stops it.");
            Console.ReadLine();
            server.Stop();
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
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
                return;
            }
            int status = 200;
            string body;
            lock (this)
            {
                try { body = Answer(context, ref status); }
                catch (Exception ex) { status = 500; body = Error("GraphMethodException", ex.Message); }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = body != null && body.StartsWith("{") ? "application/json" : "text/plain";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Answer(HttpListenerContext context, ref int status)
        {
            HttpListenerRequest request = context.Request;
            NameValueCollection query = ParseQuery(request.Url.Query);
            if (request.HttpMethod == "POST")
                using (StreamReader reader = new StreamReader(request.InputStream))
                    query.Add(ParseQuery(reader.ReadToEnd()));
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            string route = string.Join("/", path);

            if (route == "dialog/oauth")
            {
                string code = "code" + random.Next(100000, 999999);
                codes.Add(code);
                context.Response.Redirect(query["redirect_uri"] + "?code=" + code);
                status = 302;
                return "";
            }
            if (route == "connect/login_success.html")
                return "<html><body>Success</body></html>";
            if (route == "oauth/access_token")
            {
                string code = query["code"];
                if (code == null || !codes.Remove(code))
                {
                    status = 400;
                    return Error("OAuthException", "Invalid verification code.");
                }
                string token = "tok" + random.Next(100000, 999999) + random.Next(100000, 999999);
                tokens[token] = (string)users[0]["id"];
                return "access_token=" + token;
            }

            string me;
            if (query["access_token"] == null || !tokens.TryGetValue(query["access_token"], out me))
            {
                status = 400;
                return Error("OAuthException", "An active access token must be used to query information about the current user.");
            }
            string id = path[0].Equals("me", StringComparison.OrdinalIgnoreCase) ? me : path[0];
            string connection = path.Length > 1 ? path[1] : "";

            if (request.HttpMethod == "POST")
            {
                if (connection == "feed")
                {
                    string postId = id + "_" + (100 + nextId++);
                    posts.Add(new JObject { { "id", postId }, { "from", me }, { "to", id }, { "message", query["message"] }, { "time", Now() }, { "comments", new JArray() } });
                    return JsonConvert.SerializeObject(new { id = postId });
                }
                JObject post = posts.Children<JObject>().FirstOrDefault(p => (string)p["id"] == id);
                if (post == null)
                {
                    status = 400;
                    return Error("GraphMethodException", "Unsupported post request.");
                }
                if (connection == "comments")
                {
                    string commentId = id + "_c" + nextId++;
                    ((JArray)post["comments"]).Add(new JObject { { "id", commentId }, { "from", me }, { "message", query["message"] }, { "time", Now() } });
                    return JsonConvert.SerializeObject(new { id = commentId });
                }
                if (connection == "like")
                {
                    post["likes"] = (int?)post["likes"] ?? 0;
                    post["likes"] = (int)post["likes"] + 1;
                    return "true";
                }
                status = 400;
                return Error("GraphMethodException", "Unsupported post request.");
            }

            JObject user = User(id);
            if (connection == "" && user != null)
                return JsonConvert.SerializeObject(new { id = (string)user["id"], name = (string)user["name"] });
            if (connection == "friends" && user != null)
                return JsonConvert.SerializeObject(new { data = user["friends"].Select(f => Person((string)f)) });
            if ((connection == "feed" || connection == "home") && user != null)
            {
                List<string> who = new List<string> { id };
                if (connection == "home")
                    who.AddRange(user["friends"].Select(f => (string)f));
                var all = posts.Children<JObject>().Where(p => who.Contains((string)p["to"]) || (connection == "home" && who.Contains((string)p["from"])))
                    .Reverse().ToList();
                int offset = int.Parse(query["offset"] ?? "0");
                int limit = int.Parse(query["limit"] ?? "25");
                string next = request.Url.GetLeftPart(UriPartial.Path) + "?limit=" + limit + "&offset=" + (offset + limit);
                string previous = request.Url.GetLeftPart(UriPartial.Path) + "?limit=" + limit + "&offset=" + Math.Max(0, offset - limit);
                return JsonConvert.SerializeObject(new
                {
                    data = all.Skip(offset).Take(limit).Select(Post),
                    paging = new { previous, next }
                }, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            return "{\"data\":[]}";
        }

        // System.Web's parser is not used: loading System.Web under Mono swaps the host's
        // configuration system, and the program reads its addresses from appSettings.
        private static NameValueCollection ParseQuery(string query)
        {
            NameValueCollection values = new NameValueCollection();
            foreach (string pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                values.Add(Uri.UnescapeDataString(parts[0].Replace('+', ' ')), parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : "");
            }
            return values;
        }

        private JObject User(string id)
        {
            return users.Children<JObject>().FirstOrDefault(u => (string)u["id"] == id);
        }

        private object Person(string id)
        {
            JObject user = User(id);
            return new { name = user == null ? id : (string)user["name"], id };
        }

        private object Post(JObject post)
        {
            return new
            {
                id = (string)post["id"],
                from = Person((string)post["from"]),
                to = Person((string)post["to"]),
                message = (string)post["message"],
                created_time = (string)post["time"],
                updated_time = (string)post["time"],
                likes = (int?)post["likes"] ?? 0,
                // Like Facebook, a post without comments carries no comments member.
                comments = post["comments"].Any() ? new
                {
                    data = post["comments"].Select(c => new { id = (string)c["id"] ?? (string)post["id"] + "_c", from = Person((string)c["from"]), message = (string)c["message"], created_time = (string)c["time"] })
                } : null
            };
        }

        private static string Now()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss+0000");
        }

        private static string Error(string type, string message)
        {
            return JsonConvert.SerializeObject(new { error = new { type, message } });
        }
    }
}
