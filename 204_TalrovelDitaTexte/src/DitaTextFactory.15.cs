/*
 * Creates the message for a rain intensity in the options that differs from the intensities tied
 * to the geocoordinates entered for the project data.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Die Regenspende in den Optionen wird mit den Regenspenden der Gebäudedaten verglichen.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
        {
            // Only the wording differs from the other factory methods; title, abstract and key are
            // passed in that order to the DitaText constructor, and the abstract carries the
            // longer explanation.
            var ditaTitle = $"Dotace na srážky v možnostech a v údajích projektu se neshodují.";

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
        <p class=""p"">{
            $"Dotace srážek uložená v možnostech se neshoduje s dotacemi srážek pro geosouřadnice zadané pro data projektu."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_RegenspendenUngueltig");
        }
    }
}
