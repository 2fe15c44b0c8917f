using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions
{
    public static class ThermischerVerteilerExtensions
    {
        /// <summary>
        ///     Bei Verteilern ist in der Regel das Endbauteil Segment mit der größten Einströmung (bei einfachen Verteilern)
        ///     bzw. Vorlaufeingangs-Segment (bei MehrkesselVerteilern) bzw. das Vorlaufausgangs-Segment (ebenfalls bei MehrkesselVerteilern).
        /// </summary>
        public static Einbauteil GetRepräsentantVonVerteiler(this ThermischerVerteiler verteiler, Func<Einbauteil, Teilstrecke> tryGetTeilstreckeVonEinbauteil, out Teilstrecke teilstrecke)
        {
            teilstrecke = null;
            // Underfloor heating distributors always have exactly one section, so their first part
            // is taken without a lookup.
            if (verteiler is FußbodenHeizungsVerteilerEndBauteil hvw)
            {
                // Diese dürfen immer nur eine Teilstrecke haben 
                return hvw.Einbauteile.First();
            }

            // The first segment that has a known section and a pressure loss in that section's
            // design direction is taken.
            foreach (var einbauteil in verteiler.Einbauteile.Cast<ThermischerVerteiler.ThermischerVerteilerSegment>())
            {
                teilstrecke = tryGetTeilstreckeVonEinbauteil(einbauteil);
                if (teilstrecke != null && einbauteil.IstSegmentMitDruckverlust(teilstrecke.AuslegungsFließrichtung))
                    return einbauteil;
            }
            // Reached only when no segment qualifies; teilstrecke then holds the last lookup
            // result.
            throw new InvalidOperationException($"Verteilerbauteil '{verteiler}' ist fehlerhaft definiert.");
        }
    }
}
