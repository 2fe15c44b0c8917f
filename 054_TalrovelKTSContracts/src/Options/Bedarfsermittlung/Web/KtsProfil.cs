/*
 * Power profile built from points, each an integer Zeitpunkt with a power in kW. The sequence is
 * stored as passed, so a lazy query runs again on each enumeration.
 */
using System.Collections.Generic;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Web
{
    public class KtsLeistung
    {
        public int Zeitpunkt { get; set; }
        public double LeistungInKw { get; set; }
    }

    public class KtsProfil
    {
        public KtsProfil(IEnumerable<KtsLeistung> leistungen)
        {
            Leistungen = leistungen;
        }

        public IEnumerable<KtsLeistung> Leistungen { get; set; }
    }
}
