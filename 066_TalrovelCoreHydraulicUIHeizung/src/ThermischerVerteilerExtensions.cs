/*
 * Finds a thermal distributor's representative segment: the first segment with a pipe section that
 * has pressure loss in that section's design flow direction, also handing back that section.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.MVVM.ReportViews.Domain;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
	public static class ThermischerVerteilerExtensions
	{
        public static Einbauteil GetRepräsentantVonVerteiler(this ThermischerVerteiler verteiler, Func<Einbauteil, Teilstrecke> tryGetTeilstreckeVonEinbauteil, out Teilstrecke teilstrecke)
        {
            teilstrecke = null;
            // Every entry in Einbauteile must be a ThermischerVerteilerSegment, or Cast throws
            // during enumeration.
            foreach (ThermischerVerteiler.ThermischerVerteilerSegment segment in verteiler.Einbauteile.Cast<ThermischerVerteiler.ThermischerVerteilerSegment>())
            {
                // Segments for which the delegate returns null are skipped.
                teilstrecke = tryGetTeilstreckeVonEinbauteil(segment);
                if (teilstrecke != null && segment.IstSegmentMitDruckverlust(teilstrecke.AuslegungsFließrichtung))
                {
                    return segment;
                }
            }

            // Reached when no segment qualifies, including when the distributor has no segments.
            throw new InvalidOperationException($"Verteilerbauteil '{verteiler}' ist fehlerhaft definiert.");
        }
    }
}
