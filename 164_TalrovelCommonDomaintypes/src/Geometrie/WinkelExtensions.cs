using System;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    public static class WinkelExtensions
    {
        private static readonly Winkel StandardToleranz = Winkel.FromGrad(1);

        /// <summary>
        /// True when the two angles differ by no more than the tolerance (one degree if none is given).
        /// </summary>
        public static bool IstUngefährGleich(this Winkel winkel, Winkel andererWinkel, Winkel? toleranz = null)
        {
            return Math.Abs(winkel.InGrad - andererWinkel.InGrad) <= (toleranz ?? StandardToleranz).InGrad;
        }
    }
}
