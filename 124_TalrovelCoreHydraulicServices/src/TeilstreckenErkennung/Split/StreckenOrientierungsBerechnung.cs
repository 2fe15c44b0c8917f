/*
 * Classifies a straight run between two points as horizontal, rising, falling or undetermined. The
 * point overload derives the horizontal and vertical offsets and the straight-line length. It then
 * hands them to the length-based overload. That overload turns the vertical offset into an
 * inclination angle and compares it with MindestWinkelVertikalerVersprung.
 */
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split
{
    public static class StreckenOrientierungsBerechnung
    {
        /// <summary>
        /// Threshold in degrees: a run inclined at or below it counts as horizontal.
        /// </summary>
        public const int MindestWinkelVertikalerVersprung = 10;

        public static StreckenOrientierungsTyp GetOrientierung(Point3D? position1, Point3D? position2)
        {
            // Without both points no offsets can be computed.
            if (!position1.HasValue || !position2.HasValue)
                return StreckenOrientierungsTyp.Unbestimmt;

            VersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(position1.Value, position2.Value,
                out Länge horizontalerVersatz, out Länge vertikalerVersatz);
            Länge länge = Länge.FromMeter((position1.Value - position2.Value).Length);

            return GetOrientierung(länge, horizontalerVersatz, vertikalerVersatz);
        }

        public static StreckenOrientierungsTyp GetOrientierung(Länge länge, Länge horizontalerVersatz,
            Länge vertikalerVersatz)
        {
            // Sonderfall Nullstrecke: Entscheidung über Orientierung auf Grundlage aller 3 Dimensionen
            if (länge == Länge.Zero)
            {
                // The offsets are compared as signed values. Equal offsets, including both zero,
                // fall through to Unbestimmt.
                if (horizontalerVersatz > vertikalerVersatz)
                    return StreckenOrientierungsTyp.Horizontal;
                if (horizontalerVersatz < vertikalerVersatz)
                {
                    if (vertikalerVersatz >= Länge.Zero)
                        return StreckenOrientierungsTyp.VertikalHoch;
                    return StreckenOrientierungsTyp.VertikalRunter;
                }

                return StreckenOrientierungsTyp.Unbestimmt;
            }

            // Signed ratio of vertical offset to length, i.e. the sine of the inclination.
            double sinus = vertikalerVersatz / länge;
            // Begrenzung auf [-1,1] aufgrund von Rundungsfehlern beim Dividieren.
            if (sinus > 1)
                sinus = 1;
            else if (sinus < -1)
                sinus = -1;

            // Example: a length of 1 m with a vertical offset of 0.1 m gives asin(0.1) ≈ 5.7°,
            // which is at most 10°, so the result is Horizontal. An offset of 0.5 m gives 30°, and
            // its sign then picks VertikalHoch or VertikalRunter. A negative length yields a zero
            // angle.
            Winkel winkel = länge > Länge.Zero ? Winkel.FromGrad(System.Math.Asin(sinus) * 180.0 / System.Math.PI) : Winkel.Zero;
            // Only the magnitude counts for the threshold; the direction is read from the sign of
            // the vertical offset afterwards.
            if (winkel.InGrad < 0)
                winkel = Winkel.FromGrad(-winkel.InGrad);

            // Mindestwinkelbedingung: Verfügt die Strecke über einen vertikalen Versatz in ausreichender Größe, sind Ergebnis des Vergleichs die Orientierung Steigend bzw. Fallend, d.h. die Orientierung Horizontal sollte erst gar keine Ergebnis des Vergleichs sein.
            if (winkel <= Winkel.FromGrad(MindestWinkelVertikalerVersprung))
                return StreckenOrientierungsTyp.Horizontal;

            if (vertikalerVersatz >= Länge.Zero)
                return StreckenOrientierungsTyp.VertikalHoch;

            return StreckenOrientierungsTyp.VertikalRunter;
        }
    }
}
