/*
 * Converts angles between radians and degrees, and treats floats, doubles or Vector_2 pairs as
 * equal when their difference rounds to zero at the given decimals.
 */
using System;

namespace Talrovel.Interface.DHCI
{
    internal static class Basics
    {
        public static float RadToDeg(float Rad)
        {
            return (Rad * 180 / (float)Math.PI);
        }
        public static float DegToRad(float Deg)
        {
            return (Deg * (float)Math.PI / 180);
        }
        public static bool Equal(Vector_2 v1, Vector_2 v2, int decimals)
        {
            return Equal(v1.X, v2.X, decimals) && Equal(v1.Y, v2.Y, decimals);
        }
        /// <summary>
        /// With decimals 2, 1.004 and 1.001 differ by 0.003, which rounds to 0, so they count as
        /// equal.
        /// </summary>
        public static bool Equal(float v1, float v2, int decimals)
        {
            return Math.Round((v1 - v2), decimals) == 0;
        }
        public static bool Equal(double v1, double v2, int decimals)
        {
            return Math.Round((v1 - v2), decimals) == 0;
        }
    }
}
