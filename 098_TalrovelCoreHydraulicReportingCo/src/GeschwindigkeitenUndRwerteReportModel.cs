/*
 * Plain report row pairing a Netzabschnitt text with its StrömungsGeschwindigkeit and RWert; every
 * property is freely settable and unchecked.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class GeschwindigkeitenUndRwerteReportModel
    {

        public string Netzabschnitt { get; set; }
        public Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit StrömungsGeschwindigkeit { get; set; }
        public Talrovel.Common.Domaintypes.Hydraulik.RWert RWert { get; set; }
    }
}
