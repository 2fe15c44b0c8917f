/*
 * Sorts each drawn bend angle into counters for standard bend angles on the route's features.
 * Angles from 7.5° to under 97.5° go to the nearest of 15°, 30°, 45°, 70° or 90°, and the 45° band
 * reaches up to 57.5°. Larger angles count as one 90° bend plus the bend for the remainder. Angles
 * below 7.5°, or of 180° and above, add nothing.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
    public class AbwasserWinkelErkennungsRegel : WinkelErkennungsRegel
    {
        /// <summary>
        /// Each call only adds to the counters and never resets them, so the counts build up over
        /// all angles passed in for a route.
        /// </summary>
        protected override void PasseTeilstreckenWinkelAnzahlAn(Teilstrecke teilstrecke, Winkel winkel)
        {
            var grad = winkel.InGrad;
            if (grad >= 7.5 && grad < 22.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel15Grad++;
            }
            else if (grad >= 22.5 && grad < 37.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel30Grad++;
            }
            else if (grad >= 37.5 && grad < 57.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel45Grad++;
            }
            else if (grad >= 57.5 && grad < 80.0)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel70Grad++;
            }
            else if (grad >= 80.0 && grad < 97.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad++;
            }
            else if (grad >= 97.5 && grad < 112.5)
            {
                // For example, 105° is 90° plus 15°, so both counters rise by one.
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad++;
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel15Grad++;
            }
            else if (grad >= 112.5 && grad < 127.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad++;
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel30Grad++;
            }
            else if (grad >= 127.5 && grad < 147.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad++;
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel45Grad++;
            }
            else if (grad >= 147.5 && grad < 170.0)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad++;
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel70Grad++;
            }
            else if (grad >= 170.0 && grad < 180.0)
            {
                // From 170° on the remainder above 90° is at least 80°, which falls in the 90°
                // band, so the angle counts as two 90° bends.
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad += 2;
            }
        }
    }
}
