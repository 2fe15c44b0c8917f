/*
 * Builds the message for a section with no determinable slope, naming the section number supplied
 * by the caller.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Ein Teilstrecke ohne Gefälle. Prüfen Sie das Gefälle und den Teilstreckentyp (Nr. TS): {0}).
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            // teilstreckeNr appears in both title and abstract; with "12" the title ends "(č. TS):
            // 12)." and the abstract "(TS č.: 12).", so the two use the label words in a different
            // order.
            var ditaTitle = $"V úseku nebylo možné určit žádný sklon. Zkontrolujte sklon a typ TS (č. TS): {teilstreckeNr}).";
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
        <p class=""p"">{$"V úseku nebylo možné určit žádný sklon. Zkontrolujte prosím sklon a typ TS (TS č.: {teilstreckeNr})."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_TsOhneGefaelle");
        }
    }
}
