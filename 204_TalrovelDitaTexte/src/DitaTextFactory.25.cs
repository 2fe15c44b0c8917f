/*
 * Builds the message that the angle between two sections must be greater than a minimum, from the
 * measured angle, both section names and the minimum as strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Der Winkel von X° zwischen Teilstrecke 1 und Teilstrecke 2 ist dichter zusammen als gefordert.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            // The abstract paragraph repeats this title with the same four holes, so both wordings
            // must be kept in step; for "30", "TS1", "TS2", "45" both read "Úhel 30 stupňů mezi
            // úsečkou TS1 a úsečkou TS2 musí být větší než 45 stupňů.".
            var ditaTitle = $"Úhel {winkel} stupňů mezi úsečkou {teilstrecke1} a úsečkou {teilstrecke2} musí být větší než {minWinkel} stupňů.";
            var ditaAbstract = 
$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Úhel {winkel} stupňů mezi úsečkou {teilstrecke1} a úsečkou {teilstrecke2} musí být větší než {minWinkel} stupňů."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_TeilstreckenWinkelGroesser90Grad");
        }
    }
}
