/*
 * Builds the message that a named component may only be installed outside the building, citing a
 * clause of DIN 1986-100.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Otevřená šachta uvnitř budovy.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            // bauteilName appears in quotes in the title only; the abstract states the general
            // rule that no open shaft may be inside the building.
            var ditaTitle = $"'{bauteilName}' lze instalovat pouze vně budovy. [DIN 1986-100 | odst. 5.4.2]";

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
        <p class=""p"">{$"Uvnitř budovy nesmí být žádná otevřená šachta."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_OffenerSchachtInnerhalbGebäude");
        }
    }
}
