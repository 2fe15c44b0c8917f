// Stand-in for the ralmeria product web service (it can't be had here). It answers, on an
// HttpListener on this machine, the endpoints that the suite's clients call in its jobs: the
// sortiment overview, assortments, manufacturers, article look-ups and the GAEB export of a
// project's accumulated articles. Its data is the small catalogue catalog.json beside it. It also
// serves, under /mappings/, the field-name and manufacturer-name mapping files that the Revit panel
// loads from another server of the maker's (files in the folder mappings beside it).
// Start: mono RalmeriaService.exe [prefix], default http://localhost:5090/ (the default of the
// clients' BasePath setting; the Revit panel's RalmeriaBackendUrl setting is pointed at it, see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Talrovel.ralmeria.wrapper.Model;

namespace RalmeriaService
{
    public sealed class RalmeriaServiceStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly JObject _catalog;

        /// <summary>
        /// The export requests received, in order (what a project sent to the service's model).
        /// </summary>
        public List<GaebExportRequest> Exports { get; } = new List<GaebExportRequest>();

        public RalmeriaServiceStandIn(string prefix, string catalogFile)
        {
            _listener.Prefixes.Add(prefix);
            _catalog = JObject.Parse(File.ReadAllText(catalogFile));
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(Loop);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (JsonException e)
                {
                    Write(context.Response, 400, e.Message);
                }
                catch (Exception e)
                {
                    Write(context.Response, 500, e.Message);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var path = request.Url.AbsolutePath.TrimEnd('/');
            var query = request.QueryString;
            string body = null;
            if (request.HasEntityBody)
            {
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
            }

            switch (request.HttpMethod + " " + path)
            {
                case "GET /sortiments":
                case "GET /api/v1.0/assortments":
                {
                    var locale = query["localeId"] ?? "de";
                    var list = _catalog["sortiments"]
                        .Where(s => s["displayNames"][locale] != null)
                        .Select(s => new { id = (string)s["id"], displayName = (string)s["displayNames"][locale], currency = (string)s["currency"] })
                        .ToList();
                    if (list.Count == 0)
                    {
                        Write(response, 404, "No sortiments for locale " + locale);
                        return;
                    }
                    WriteJson(response, list);
                    return;
                }
                case "GET /api/v1.0/manufacturers":
                    WriteJson(response, _catalog["manufacturers"]);
                    return;
                case "GET /api/v1.0/article/Article":
                {
                    var article = FindArticle(query["manufacturer"], query["orderNumber"], query["assortmentId"]);
                    if (article == null)
                    {
                        Write(response, 404, "Unknown article " + query["manufacturer"] + "/" + query["orderNumber"]);
                        return;
                    }
                    WriteJson(response, article);
                    return;
                }
                case "POST /api/v1.0/article/articlesByLinks":
                {
                    // returnNullIfNotFound=false: a missing article gives null in its place;
                    // else (the default) the call stops with 404.
                    var links = JsonConvert.DeserializeObject<List<ArticleLink>>(body ?? "[]");
                    var articles = links.Select(l => FindArticle(l.ManufacturerId, l.ArticleNumber, query["assortmentId"])).ToList();
                    var missing = links.Where((l, i) => articles[i] == null).Select(l => l.ManufacturerId + "/" + l.ArticleNumber).ToList();
                    if (missing.Count > 0 && query["returnNullIfNotFound"] != "false")
                    {
                        Write(response, 404, "Unknown articles " + string.Join(", ", missing));
                        return;
                    }
                    WriteJson(response, articles);
                    return;
                }
                case "POST /api/v1.0/export/getGaebExportData":
                {
                    var export = JsonConvert.DeserializeObject<GaebExportRequest>(body ?? "{}");
                    if (string.IsNullOrEmpty(export.AssortmentId) || export.AccumulatedArticles == null)
                    {
                        Write(response, 400, "assortmentId and accumulatedArticles are required");
                        return;
                    }
                    var unknown = export.AccumulatedArticles
                        .Where(a => FindArticle(a.ArticleLink?.ManufacturerId, a.ArticleLink?.ArticleNumber, export.AssortmentId) == null)
                        .Select(a => a.ArticleLink?.ManufacturerId + "/" + a.ArticleLink?.ArticleNumber)
                        .ToList();
                    if (unknown.Count > 0)
                    {
                        Write(response, 422, "Not in assortment " + export.AssortmentId + ": " + string.Join(", ", unknown));
                        return;
                    }
                    lock (Exports)
                    {
                        Exports.Add(export);
                    }
                    Write(response, 200, "");
                    return;
                }
                default:
                    var mappingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mappings", Path.GetFileName(path));
                    if (request.HttpMethod == "GET" && path.StartsWith("/mappings/") && File.Exists(mappingFile))
                    {
                        response.ContentType = "application/xml";
                        Write(response, 200, File.ReadAllText(mappingFile));
                        return;
                    }
                    Write(response, 404, "No endpoint " + request.HttpMethod + " " + path);
                    return;
            }
        }

        private JToken FindArticle(string manufacturer, string articleNumber, string assortmentId)
        {
            return _catalog["articles"]
                .Where(a => assortmentId == null || a["assortments"].Values<string>().Contains(assortmentId))
                .Select(a => a["article"])
                .FirstOrDefault(a => (string)a["articleLink"]["manufacturerId"] == manufacturer && (string)a["articleLink"]["articleNumber"] == articleNumber);
        }

        private static void WriteJson(HttpListenerResponse response, object value)
        {
            response.ContentType = "application/json";
            Write(response, 200, JsonConvert.SerializeObject(value));
        }

        private static void Write(HttpListenerResponse response, int status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://localhost:5090/";
            var catalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.json");
            using (var service = new RalmeriaServiceStandIn(prefix, catalog))
            {
                service.Start();
                Console.WriteLine("ralmeria service stand-in listening on " + prefix + " (Enter ends it)");
                Console.ReadLine();
            }
        }
    }
}
