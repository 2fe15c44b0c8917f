/*
 * Angle helpers: degree and radian conversion, direction angles of vectors in degrees from 0 up to
 * 360, quadrant lookup, difference angles, and comparisons within a Teigha Tolerance.
 * GetRotation(Vector2d) first handles vectors near the axes with the fixed tolerance of 0.0001.
 * Otherwise it takes Atan and corrects the result with GetQuadrant. The 3D and two-vector
 * overloads build on it.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi {
    public static class CadMath {
        private const double Tolerance = 0.0001;

        /// <summary>
        /// Konvertiert Rad in Grad
        /// </summary>
        public static double RadToDeg(this double rad) {
            return (rad * 360) / (2 * Math.PI); // oder rad * 57.29577951308232
        }

        /// <summary>
        /// Konvertiert Grad in Rad
        /// </summary>
        public static double DegToRad(this double deg) {
            return (deg * 2 * Math.PI) / 360; // oder deg * 0.0174532925199433
        }
        /// <summary>
        /// Berechnet den Drehwinkel (Grad) eines 3D-Vektors, dividiert in einen "oben/Unten"- und einen "Links/Rechts"-Vektor
        /// </summary>
        public static double GetRotation(Vector3d v, out double rotationXz) {
            // The first angle uses X and Y. The second treats X and Z as a 2D vector, so for v =
            // (1, 0, 1) the result is 0 and rotationXz is 45.
            double rotationXy = GetRotation(new Vector2d(v.X, v.Y));
            Vector2d vXy = new Vector2d(v.X, v.Z);
            rotationXz = GetRotation(vXy);

            return rotationXy;
        }
        /// <summary>
        /// Berechnet den Drehwinkel (Grad) eines Vektors
        /// </summary>
        /// <param name="v">Vektor</param>
        /// <returns>Drehwinkel</returns>
        public static double GetRotation(Vector2d v) {
            // Wenn der X-Anteil des Vektors == 0 ist, sind wir auf der Y-Achse
            // Allerdings mit Toleranz, denn aufgrund von Rundungsgenauigkeiten
            // bekommt man sonst horrende riesige zahlen (1E15)
            if (Math.Abs(v.X) <= Tolerance) {
                // Y-Anteil = 0 gibt den Ursprung zurück, 0 als Winkel gilt dann
                if (Math.Abs(v.Y) <= Tolerance) {
                    return 0.0;
                }
                // Ist der Y-Anteil positiv, liegt der Vektor oberhalb des Ursprungs, der Drehwinkel liegt
                // bei 90°
                if (v.Y > Tolerance) {
                    return 90;
                }
                // ansonsten bei 270°
                else {
                    return 270;
                }
            }
            // Ebenso mit Toleranz
            if (Math.Abs(v.Y) <= Tolerance) {
                // Ist der x-Anteil positiv, liegt der Vektor rechts, der Winkel ist 0°
                if (v.X > Tolerance) {
                    return 0;
                }
                // ansonsten 180°
                else {
                    return 180;
                }
            }
            // Atan gives values only between -90 and 90, so the quadrant adds the offset. For (-1,
            // 1), -45 + 180 gives 135. For (-1, -1), 45 + 180 gives 225. For (1, -1), -45 + 360
            // gives 315.
            double deg = RadToDeg(Math.Atan(v.Y / v.X));
            switch (GetQuadrant(v)) {
                case 1:
                    return deg;
                case 2:
                case 3:
                    return deg + 180;
                case 4:
                    return deg + 360;
                default:
                    // Not reachable, because GetQuadrant only returns 1 to 4.
                    throw new ArgumentException("Ungültiger Quadrant!");
            }
        }

        /// <summary>
        /// Quadrant, in dem sich der Vektor befindet:
        /// 
        ///      ||
        ///    2 || 1
        /// =============
        ///    3 || 4
        /// 
        /// </summary>
        /// <param name="v">Vektor</param>
        /// <returns>Quadrant</returns>
        public static int GetQuadrant(Vector2d v) {
            // X und Y größer gleich 0 ==> erster Quadrant
            if (Math.Abs(v.X) <= Tolerance || v.X > Tolerance) {
                if (Math.Abs(v.Y) <= Tolerance || v.Y > Tolerance) {
                    return 1;
                }
                else {
                    return 4;
                }
            }
            else {
                if (Math.Abs(v.Y) <= Tolerance || v.Y > Tolerance) {
                    return 2;
                }
                else {
                    return 3;
                }
            }
        }

        /// <summary>
        /// Berechnet den Drehwinkel zwischen 2 Vektoren
        /// </summary>
        /// <param name="v">Vektor 1</param>
        /// <param name="vBase">Vektor 2</param>
        /// <returns>Differenz-Drehwinkel</returns>
        public static double GetRotation(Vector2d v, Vector2d vBase) {
            double rotation = GetRotation(v);
            double rotationBase = GetRotation(vBase);

            // C# % keeps the sign of the left operand, so the result lies between -360 and 360.
            // For v at 10° and vBase at 350° this gives -340, not 20.
            return (rotation - rotationBase) % 360.0;
        }
        /// <summary>
        /// Values count as equal when they differ by at most tolerance.EqualPoint.
        /// </summary>
        public static bool Gleich(double a, double b, Tolerance tolerance) {
            return (Math.Abs(a - b) <= tolerance.EqualPoint);

        }
        public static bool Kleiner(double a, double b, Tolerance tolerance) {
            // With EqualPoint 0.01, Kleiner(1.0, 1.005) is false because the values count as
            // equal, while KleinerGleich(1.0, 1.005) is true.
            return a < b && !Gleich(a, b, tolerance);
        }
        public static bool KleinerGleich(double a, double b, Tolerance tolerance) {
            return a < b || Gleich(a, b, tolerance);
        }
        public static bool Groesser(double a, double b, Tolerance tolerance) {
            return a > b && !Gleich(a, b, tolerance);
        }
        public static bool GroesserGleich(double a, double b, Tolerance tolerance) {
            return a > b || Gleich(a, b, tolerance);
        }
    }

}
