/*
 * An asynchronous getter that yields a rain-intensity position: a geo coordinate with its postal
 * code and place name.
 */
using System.Threading.Tasks;
using Talrovel.Common.Services.GeoInfo;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Contracts
{
    public delegate Task<RegenspendenPositionsInfo> RegenspendenPositionsInfoGetter();

    /// <summary>
    /// All three values are set in the constructor and cannot change afterwards.
    /// </summary>
    public class RegenspendenPositionsInfo
    {
        public RegenspendenPositionsInfo(GeoCoordinate geoPosition, string postleitZahl, string ort)
        {
            GeoPosition = geoPosition;
            PostleitZahl = postleitZahl;
            Ort = ort;
        }

        public GeoCoordinate GeoPosition { get; }
        public string PostleitZahl { get; }
        public string Ort { get; }
    }
}
