/*
 * Builds the fixed message that the rain intensity change component may have only one incoming
 * section.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Regenspendenwechsel mit Start zu einem eingehenden Abschnitt.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
        {
            // The component name is quoted with backslash escapes because this is a regular
            // interpolated string; the abstract repeats the text in a nested regular string, where
            // the same escapes apply even though the outer literal is verbatim.
            var ditaTitle = $"Komponenta \"Výměna dávkovače deště\" může mít pouze jednu příchozí sekci.";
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
        <p class=""p"">{$"Komponenta \"Výměna dávkovače deště\" může mít pouze jednu příchozí sekci."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_RegenspendeNur1Eingang");
        }
    }
}
