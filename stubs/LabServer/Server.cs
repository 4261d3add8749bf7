// Stand-in for the lab portal's web service that 004 (fenlaNex.Core.Rest) talks to: POST {base}/api/v2/{Controller}/{Action} and {base}/service/v1/{Controller}/{Action} on loopback, JSON bodies, data from seed.json kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using fenlaNex.Core.Api.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LabServer
{
    /// <summary>
    /// A failed call: the status code and the ApiErrorResult body that go back to the client.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(int status, ApiErrorCode code, string message) : base(message) { Status = status; Code = code; }

        public int Status { get; }

        public ApiErrorCode Code { get; }
    }

    /// <summary>
    /// One request: the route's parts, the JSON body (an empty object for a "null" body) and the session of its Token.
    /// </summary>
    public class Call
    {
        public string Controller, Action;
        public JObject Body;
        public Session Session;
        public Store Data;

        public JObject User => Session?.User;

        public T Get<T>(string name) => Body[name] is JToken t && t.Type != JTokenType.Null ? t.ToObject<T>() : default(T);

        public static ApiException NotFound(string what) => new ApiException(404, ApiErrorCode.Unexpected, what + " not found");
    }

    /// <summary>
    /// The web server: HttpListener on one loopback URL, every POST routed to a handler by "{api/v2|service/v1}/{Controller}/{Action}".
    /// </summary>
    public class Server : IDisposable
    {
        // Calls that authenticate otherwise (credentials in the body) or not at all; every other call needs a known Token.
        static readonly HashSet<string> TokenFree = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Authentication/Authorize", "Authentication/ResetPassword", "Authentication/SendAccessRequest", "Authentication/GetPasswordRules",
            "Authentication/RequestUrlForView", "Authentication/ChangePassword", "Order/Prepare", "Order/MarkDocumentAsPrinted",
            "Order/GetAvailableDocumentTypes", "Drug/GetList", "Result/GetByCode"
        };

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, Func<Call, JToken>> routes = new Dictionary<string, Func<Call, JToken>>(StringComparer.OrdinalIgnoreCase);

        Server(string url, Store data)
        {
            BaseUrl = url;
            Data = data;
            AuthHandler.Map(routes);
            ResultHandler.Map(routes);
            LaboratoryHandler.Map(routes);
            InfoHandler.Map(routes);
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(Loop);
        }

        public string BaseUrl { get; }

        public Store Data { get; }

        /// <summary>
        /// Starts the server on a loopback URL (port 0 picks a free port) with the seed file beside the program or dataFile.
        /// </summary>
        public static Server Start(string url, string dataFile = null)
        {
            var uri = new Uri(url);
            if (!uri.IsLoopback)
            {
                throw new ArgumentException("LabServer listens on loopback only: " + url);
            }
            string path = uri.AbsolutePath.EndsWith("/") ? uri.AbsolutePath : uri.AbsolutePath + "/";
            var data = Store.Load(dataFile ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            for (int tries = 1; ; tries++)
            {
                int port = uri.Port;
                if (port == 0)
                {
                    var probe = new TcpListener(IPAddress.Loopback, 0);
                    probe.Start();
                    port = ((IPEndPoint)probe.LocalEndpoint).Port;
                    probe.Stop();
                }
                // a free port may be taken by another server between the probe and the start: probe again
                try { return new Server($"{uri.Scheme}://{uri.Host}:{port}{path}", data); }
                catch (HttpListenerException) when (uri.Port == 0 && tries < 5) { }
            }
        }

        public void Dispose()
        {
            if (listener.IsListening)
            {
                listener.Stop();
            }
            listener.Close();
        }

        async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            int status = 200;
            JToken answer;
            string route = context.Request.Url.AbsolutePath;
            try
            {
                string[] parts = route.Trim('/').Split('/');
                string area = parts.Length >= 4 ? parts[parts.Length - 4] + "/" + parts[parts.Length - 3] : "";
                if (context.Request.HttpMethod != "POST" || !(area.Equals("api/v2", StringComparison.OrdinalIgnoreCase) || area.Equals("service/v1", StringComparison.OrdinalIgnoreCase)))
                {
                    throw new ApiException(404, ApiErrorCode.Unexpected, "no such route: " + context.Request.HttpMethod + " " + route);
                }
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                var call = new Call
                {
                    Controller = parts[parts.Length - 2],
                    Action = parts[parts.Length - 1],
                    Body = string.IsNullOrWhiteSpace(text) ? new JObject() : JToken.Parse(text) as JObject ?? new JObject(),
                    Data = Data
                };
                lock (Data)
                {
                    answer = Dispatch(area + "/" + call.Controller + "/" + call.Action, call);
                }
            }
            catch (ApiException e)
            {
                status = e.Status;
                answer = JObject.FromObject(new ApiErrorResult(e.Code, e.Message));
            }
            catch (Exception e)
            {
                status = e is JsonException ? 400 : 500;
                answer = JObject.FromObject(new ApiErrorResult(ApiErrorCode.Unexpected, e.Message));
            }
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {status} {route}");
            try
            {
                byte[] bytes = new UTF8Encoding(false).GetBytes(answer.ToString(Formatting.None));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // the client went away
            }
        }

        JToken Dispatch(string route, Call call)
        {
            string name = call.Controller + "/" + call.Action;
            string token = call.Body["Token"]?.Type == JTokenType.String ? (string)call.Body["Token"] : null;
            if (!string.IsNullOrEmpty(token))
            {
                if (!Data.Sessions.TryGetValue(token, out call.Session))
                {
                    throw new ApiException(401, ApiErrorCode.Unexpected, "unknown or expired token");
                }
                // A session waiting for its second factor may only finish it, log out or ping with SkipSecondFactor.
                if (call.Session.Pending && !(name == "Authentication/Authorize2F" || name == "Authentication/Logout" ||
                    name == "Authentication/Ping" && call.Get<bool>("SkipSecondFactor")))
                {
                    throw new ApiException(401, ApiErrorCode.Unexpected, "second factor required");
                }
            }
            else if (!TokenFree.Contains(name))
            {
                throw new ApiException(401, ApiErrorCode.Unexpected, "token required");
            }
            return routes.TryGetValue(route, out var handler) ? handler(call) : GenericHandler.Handle(call);
        }

        /// <summary>
        /// dotnet run --project stubs/LabServer -- [--urls http://127.0.0.1:5080] [--data FILE]
        /// </summary>
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:5080", data = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--urls") url = args[++i].Split(';')[0];
                else if (args[i] == "--data") data = args[++i];
            }
            using (var server = Start(url, data))
            {
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                Console.WriteLine($"LabServer listening on {server.BaseUrl} (Ctrl+C stops)");
                stop.Wait();
            }
        }
    }
}
