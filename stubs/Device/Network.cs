// Stand-in of the phone's network: https://NAME/... requests go to a URL on this machine; HTTP requests in flight are counted.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading;

namespace Device
{
    public sealed class Network : IWebRequestCreate, IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        static readonly Dictionary<string, string> hosts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly Network instance = new Network();
        static int pending;
        static IDisposable subscription;

        static long lastActivity = DateTime.UtcNow.Ticks;

        /// <summary>HTTP requests sent and not yet answered.</summary>
        public static int Pending => Volatile.Read(ref pending);

        /// <summary>When a request was last sent or answered.</summary>
        public static DateTime LastActivity => new DateTime(Interlocked.Read(ref lastActivity), DateTimeKind.Utc);

        /// <summary>Sends requests for https://host/... to url (e.g. http://127.0.0.1:5080) from now on.</summary>
        public static void Map(string host, string url)
        {
            lock (hosts)
            {
                subscription ??= DiagnosticListener.AllListeners.Subscribe(instance);
                if (!hosts.ContainsKey(host)) WebRequest.RegisterPrefix("https://" + host + "/", instance);
                hosts[host] = url.TrimEnd('/');
            }
        }

        public WebRequest Create(Uri uri)
        {
            string url;
            lock (hosts) url = hosts[uri.Host];
            return WebRequest.CreateDefault(new Uri(url + uri.PathAndQuery));
        }

        // the HTTP stack's diagnostics: one Start and one Stop event per request
        void IObserver<DiagnosticListener>.OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this, name => name.StartsWith("System.Net.Http.HttpRequestOut"));
        }

        void IObserver<KeyValuePair<string, object>>.OnNext(KeyValuePair<string, object> e)
        {
            if (e.Key.EndsWith(".Start")) Interlocked.Increment(ref pending);
            else if (e.Key.EndsWith(".Stop")) Interlocked.Decrement(ref pending);
            Interlocked.Exchange(ref lastActivity, DateTime.UtcNow.Ticks);
        }

        void IObserver<DiagnosticListener>.OnCompleted() { }
        void IObserver<DiagnosticListener>.OnError(Exception error) { }
        void IObserver<KeyValuePair<string, object>>.OnCompleted() { }
        void IObserver<KeyValuePair<string, object>>.OnError(Exception error) { }
    }
}
