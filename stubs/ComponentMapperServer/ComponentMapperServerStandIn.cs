// Stand-in for the remote component mapper server that the generated client in
// Talrovel.ComponentMapperWrapper calls (it can't be had here). It answers the three map endpoints
// from this machine, on an HttpListener, with a component catalogue read from components.json:
// a CAD component maps to the first catalogue component one of whose keywords occurs in one of its
// field values, and its connections map in their order to the catalogue component's connections.
// Start: mono ComponentMapperServer.exe [prefix], default http://localhost:5090/ (the default
// BasePath of Talrovel.ComponentMapperWrapper.Client.GlobalConfiguration).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talrovel.ComponentMapperWrapper.Model;

namespace ComponentMapperServer
{
    public sealed class ComponentMapperServerStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<CatalogueEntry> _catalogue;

        public ComponentMapperServerStandIn(string prefix, string catalogueFile)
        {
            _listener.Prefixes.Add(prefix);
            _catalogue = JsonConvert.DeserializeObject<List<CatalogueEntry>>(File.ReadAllText(catalogueFile));
        }

        public static void Main(string[] args)
        {
            var catalogueFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "components.json");
            using (var server = new ComponentMapperServerStandIn(args.Length > 0 ? args[0] : "http://localhost:5090/", catalogueFile))
            {
                server.Start();
                Console.WriteLine("Component mapper server stand-in listening; press Enter to stop.");
                Console.ReadLine();
            }
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync().ConfigureAwait(false);
                    }
                    catch (Exception) when (!_listener.IsListening)
                    {
                        return;
                    }
                    Answer(context);
                }
            });
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();

                object result;
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/api/v2.0/map/GetComponents":
                        result = _catalogue.Select(entry => entry.Component).ToList();
                        break;
                    case "/api/v2.0/map/TryGetUpwMappings":
                        result = (JsonConvert.DeserializeObject<List<ComponentDescription>>(body) ?? new List<ComponentDescription>()).Select(TryGetUpwMapping).ToList();
                        break;
                    case "/api/v2.0/map/TryGetConnectionMappings":
                        result = (JsonConvert.DeserializeObject<List<ConnectionMappingDescription>>(body) ?? new List<ConnectionMappingDescription>()).Select(TryGetConnectionMapping).ToList();
                        break;
                    default:
                        response.StatusCode = 404;
                        response.Close();
                        return;
                }
                Write(response, 200, JsonConvert.SerializeObject(result));
            }
            catch (JsonException e)
            {
                Write(response, 400, e.Message);
            }
        }

        private static void Write(HttpListenerResponse response, int status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private UpwMapping TryGetUpwMapping(ComponentDescription description)
        {
            var values = description.Fields?.Values.Where(v => v != null).ToArray() ?? new string[0];
            var entry = _catalogue.FirstOrDefault(e => e.Keywords.Any(k => values.Any(v => v.IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0)));
            if (entry == null)
                return null;
            var connectionMapping = MapConnections(entry.Component, description.Connections);
            return connectionMapping == null ? null : new UpwMapping(entry.Component.Id, connectionMapping);
        }

        private Dictionary<string, string> TryGetConnectionMapping(ConnectionMappingDescription description)
        {
            var entry = _catalogue.FirstOrDefault(e => e.Component.Id == description.UpwComponentId);
            return entry == null ? null : MapConnections(entry.Component, description.Connections);
        }

        /// <summary>
        /// Null when the numbers of connections differ.
        /// </summary>
        private static Dictionary<string, string> MapConnections(Component component, List<ComponentConnectionDescription> connections)
        {
            connections = connections ?? new List<ComponentConnectionDescription>();
            if (connections.Count != component.Connections.Count)
                return null;
            return connections.Select((c, i) => new { c.Id, Name = component.Connections[i] }).ToDictionary(c => c.Id, c => c.Name);
        }

        public void Dispose()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }

        public class CatalogueEntry
        {
            public Component Component { get; set; }
            public List<string> Keywords { get; set; }
        }
    }
}
