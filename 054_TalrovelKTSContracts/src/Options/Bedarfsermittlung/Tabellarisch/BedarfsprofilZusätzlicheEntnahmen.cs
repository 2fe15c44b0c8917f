/*
 * Tabular profile of extra draw-offs, where every entry must be a ZusätzlicheEntnahme or the casts
 * below throw.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Tabellarisch
{
    public class BedarfsprofilZusätzlicheEntnahmen : Bedarfsprofil
    {
        public override string TechnischeKurzBeschreibung => string.Join(", ", Entnahmen.Select(entnahme => ((ZusätzlicheEntnahme)entnahme).Vorgang).ToArray());

        public string GetVorgangDefault()
        {
            var nummer = 1;
            var vorgang = "Vorgang";

            // This finds the lowest free number, so with Vorgang1 and Vorgang3 taken the result is
            // Vorgang2, and disabled entries count as taken too.
            while (Entnahmen.Any(entnahme => ((ZusätzlicheEntnahme)entnahme).Vorgang == $"{vorgang}{nummer:D}"))
            {
                nummer++;
            }

            return $"{vorgang}{nummer:D}";
        }
    }
}
