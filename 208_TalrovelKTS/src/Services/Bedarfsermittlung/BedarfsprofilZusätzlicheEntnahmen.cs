/*
 * Holds the extra hot-water draws outside the normal profile. Its entries are read as
 * ZusätzlicheEntnahme, whose Vorgang labels form the short description and drive the default name
 * for a new draw.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    /// <summary>
    /// Kapselt den zusätzlichen Warmwasserbedarf, der außerhalb des eigentlichen Bedarfsprofils anfällt
    /// </summary>
    public class BedarfsprofilZusätzlicheEntnahmen : Bedarfsprofil
    {
        public override string TechnischeKurzBeschreibung
        {
            get { return string.Join(", ", Entnahmen.Select(entnahme => (entnahme as ZusätzlicheEntnahme).Vorgang).ToArray()) ?? ""; }
        }

        public string GetVorgangDefault()
        {
            // Counts up from 1 to the first unused label. For example, if only Vorgang2 exists,
            // this returns Vorgang1; if Vorgang1 and Vorgang2 exist, it returns Vorgang3.
            int nummer = 1;
            string vorgang = "Vorgang";

            while (Entnahmen.Any(entnahme => (entnahme as ZusätzlicheEntnahme).Vorgang == $"{vorgang}{nummer:D}"))
            {
                nummer++;
            }

            return $"{vorgang}{nummer:D}";
        }
    }
}
