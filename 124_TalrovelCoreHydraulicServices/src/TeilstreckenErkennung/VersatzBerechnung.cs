/*
 * Splits the displacement between two points into a horizontal distance in the XY plane and a
 * signed vertical difference in Z, both in metres. The inputs can be a section's end positions,
 * two connections or two raw points. The connection overload reports false with zero offsets when
 * either connection or its position is missing.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung
{
    public static class VersatzBerechnung
    {
        /// <summary>
        /// Offsets run from the section's outlet position to its inlet position, so the vertical
        /// offset is inlet Z minus outlet Z.
        /// </summary>
        public static void BerechneHorizontalenUndVertikalenVersatz(Teilstrecke teilstrecke, out Länge horizontalerVersatz, out Länge vertikalerVersatz)
        {
            var anschlussPos1 = teilstrecke.AusgangsPosition;
            var anschlussPos2 = teilstrecke.EingangsPosition;

            BerechneHorizontalenUndVertikalenVersatz(anschlussPos1, anschlussPos2, out horizontalerVersatz, out vertikalerVersatz);
        }

        public static bool TryBerechneHorizontalenUndVertikalenVersatz(Anschluss anschluss1, Anschluss anschluss2, out Länge horizontalerVersatz, out Länge vertikalerVersatz)
        {
            horizontalerVersatz = Länge.Zero;
            vertikalerVersatz = Länge.Zero;

            var anschlussPos1 = anschluss1?.TryGetAnschlussPosition();
            var anschlussPos2 = anschluss2?.TryGetAnschlussPosition();

            if (!anschlussPos1.HasValue || !anschlussPos2.HasValue)
                return false;

            BerechneHorizontalenUndVertikalenVersatz(anschlussPos1.Value, anschlussPos2.Value, out horizontalerVersatz, out vertikalerVersatz);
            return true;
        }

        public static void BerechneHorizontalenUndVertikalenVersatz(Point3D position1, Point3D position2, out Länge horizontalerVersatz, out Länge vertikalerVersatz)
        {
            var xDelta = position2.X - position1.X;
            var yDelta = position2.Y - position1.Y;

            // Example: from (0,0,0) to (3,4,-1) gives a horizontal offset of 5 m and a vertical
            // offset of -1 m.
            horizontalerVersatz = Länge.FromMeter(Math.Sqrt(xDelta * xDelta + yDelta * yDelta));
            vertikalerVersatz = Länge.FromMeter(position2.Z - position1.Z);
        }
    }
}
