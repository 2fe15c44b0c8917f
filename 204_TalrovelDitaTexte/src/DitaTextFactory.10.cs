/*
 * Builds the validation message for a pump station whose usable volume is missing, as a DitaText
 * made of a Czech title, an HTML abstract and a key.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Textbausteine für Validierung von Pumpenanlagen.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Nutzvolumen fehlt
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
        {
            // The title carries a standard reference in square brackets; because the string is
            // interpolated, any brace added to this text must be doubled.
            var ditaTitle = $"Užitný objem není v čerpací stanici uveden. [DIN EN 12056-4 | odst. 3.1.8]";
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
        <p class=""p"">{"Užitný objem je čerpatelný objem mezi zapínací a vypínací hladinou."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_PumpStationNutzvolumen");
        }
    }
}
