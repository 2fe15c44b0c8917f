/*
 * Accepts requests in a background loop, one at a time, and answers each with the body registered
 * for its raw path or with 404. Tests may add to Files while the loop reads it, which is why both
 * dictionaries are concurrent.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Utilities.Tests
{
    /// <summary>
    /// Serves fixed bodies by path on a free loopback port and counts the requests per raw path.
    /// </summary>
    internal sealed class LocalHttpServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public LocalHttpServer()
        {
            // Port 0 makes the system pick a free port, which is released again before
            // HttpListener claims it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://localhost:{port}/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            // The loop runs unobserved and ends when Dispose stops the listener.
            Task.Run(Serve);
        }

        public string BaseUrl { get; }

        public ConcurrentDictionary<string, byte[]> Files { get; } = new ConcurrentDictionary<string, byte[]>();

        public ConcurrentDictionary<string, int> Requests { get; } = new ConcurrentDictionary<string, int>();

        public int RequestCount(string rawPath) => Requests.TryGetValue(rawPath, out var count) ? count : 0;

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // Stopping or closing the listener makes this await throw, and returning here
                    // ends the loop.
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                // RawUrl is the path as sent, still escaped and with any query string, so Files
                // keys must match that form.
                var path = context.Request.RawUrl;
                // Every request is counted before the lookup, so 404 answers count as well.
                Requests.AddOrUpdate(path, 1, (_, count) => count + 1);
                if (Files.TryGetValue(path, out var body))
                {
                    context.Response.StatusCode = 200;
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
