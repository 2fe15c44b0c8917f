/*
 * Picks the segment that represents a heating distributor in hydraulic results. Segments are tried
 * in order, and the first one that has a pipe run and causes pressure loss in that run's design
 * flow direction is returned along with the run.
 */
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    public static class HeizungsVerteilerExtensions
    {
        public static Einbauteil GetRepräsentantVonVerteiler(this HeizungsVerteiler verteiler, Func<Einbauteil, Teilstrecke> tryGetTeilstreckeVonEinbauteil, out Teilstrecke teilstrecke)
        {
            teilstrecke = null;
            // Cast throws InvalidCastException if any part is not a segment.
            foreach (var einbauteil in verteiler.Einbauteile.Cast<HeizungsVerteiler.HeizungsVerteilerSegment>())
            {
                teilstrecke = tryGetTeilstreckeVonEinbauteil(einbauteil);
                if (teilstrecke != null && einbauteil.IstSegmentMitDruckverlust(teilstrecke.AuslegungsFließrichtung))
                    return einbauteil;
            }
            // Also reached for an empty distributor.
            throw new InvalidOperationException(String.Format("Verteilerbauteil '{0}' ist fehlerhaft definiert.", verteiler));
        }
    }
}
