// Stand-in for the remote geo server that the generated client in Talrovel.GeoInfoRepositoryWrapper
// calls (it can't be had here). It answers the endpoints the suite uses from this machine, on an
// HttpListener, and does the work with the suite's own GeoInfoRepository and its embedded tables.
// Start: mono GeoInfoBackend.exe [prefix], default http://localhost:5080/ (the default of the
// GeoInfoBackendUrl setting of Talrovel.Common.Services).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talrovel.GeoInfoRepositoryWrapper.Model;
using Repository = Talrovel.GeoInfoRepository.GeoInfoRepository;
using RepositoryCountryCode = Talrovel.GeoInfoRepository.Model.Postcode.CountryCode;
using RepositoryGeoPosition = Talrovel.GeoInfoRepository.Model.GeoPosition;

namespace GeoInfoBackend
{
    public sealed class GeoInfoBackendStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Repository _repository = new Repository();

        public GeoInfoBackendStandIn(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        /// <summary>
        /// Number of requests answered so far.
        /// </summary>
        public int RequestCount { get; private set; }

        public static void Main(string[] args)
        {
            using (var server = new GeoInfoBackendStandIn(args.Length > 0 ? args[0] : "http://localhost:5080/"))
            {
                server.Start();
                Console.WriteLine("Geo server stand-in listening; press Enter to stop.");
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
            RequestCount++;
            var request = context.Request;
            int status = 200;
            object body;
            try
            {
                switch (request.HttpMethod + " " + request.Url.AbsolutePath)
                {
                    case "GET /geolocation/placesByPostcode":
                        body = PlacesByPostcode(request.QueryString["postcode"], request.QueryString["country"]);
                        break;
                    case "GET /geolocation/nearestGeoPositionByPostcode":
                        body = NearestGeoPositionByPostcode(request.QueryString["postcode"], request.QueryString["country"]);
                        break;
                    case "POST /regenspende/getNearestRegenspendeFromGeoPosition":
                        string json;
                        using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        {
                            json = reader.ReadToEnd();
                        }
                        body = NearestRegenspenden(JsonConvert.DeserializeObject<RegenSpendeInput>(json));
                        break;
                    default:
                        status = 404;
                        body = "No endpoint " + request.Url.AbsolutePath;
                        break;
                }
            }
            catch (ArgumentException ex)
            {
                status = 400;
                body = ex.Message;
            }

            var bytes = Encoding.UTF8.GetBytes(status == 200 ? JsonConvert.SerializeObject(body) : (string)body);
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 200 ? "application/json" : "text/plain";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The town tables hold Germany, Switzerland and Austria; other countries have no places.
        /// </summary>
        private List<Place> PlacesByPostcode(string postcode, string country)
        {
            var places = new List<Place>();
            if (postcode != null && Enum.TryParse(country, out RepositoryCountryCode countryCode) && countryCode != RepositoryCountryCode.Invalid)
            {
                var ort = _repository.TryGetOrtFromPlz(countryCode, postcode);
                if (ort != null) places.Add(new Place(ort));
            }
            return places;
        }

        /// <summary>
        /// The position table holds German postcodes only, so other countries get no position.
        /// </summary>
        private GeoPosition NearestGeoPositionByPostcode(string postcode, string country)
        {
            if (postcode == null || country != RepositoryCountryCode.DE.ToString()) return null;
            var position = _repository.TryGetNearestGeoPositionFromPlz(postcode.Trim());
            return position == null ? null : new GeoPosition(position.Latitude, position.Longitude);
        }

        /// <summary>
        /// The rain table holds the 5-minute rain of 5 and 100 years per grid point; the safety
        /// surcharge gives the corrected values. Any other rain event is refused.
        /// </summary>
        private List<double> NearestRegenspenden(RegenSpendeInput input)
        {
            var regenspende = _repository.TryGetNearestRegenspendeFromGeoPosition(new RepositoryGeoPosition(input.Latitude, input.Longitude));
            if (regenspende == null) return null;
            return (input.RegenEreignisse ?? new List<RegenEreignis>()).Select(e =>
            {
                if (e.RegendauerInMinuten == 5 && e.WiederkehrZeitInJahren == 5)
                    return input.MitSicherheitsZuschlag ? regenspende.Regenspende5Korrigiert : regenspende.Regenspende5Jahre;
                if (e.RegendauerInMinuten == 5 && e.WiederkehrZeitInJahren == 100)
                    return input.MitSicherheitsZuschlag ? regenspende.Regenspende100JahreKorrigiert : regenspende.Regenspende100Jahre;
                throw new ArgumentException($"No rain data for {e.RegendauerInMinuten} min and {e.WiederkehrZeitInJahren} years: only 5-minute rain of 5 and 100 years is held.");
            }).ToList();
        }

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }
}
