/*
 * Provides two messages about the placement of relief points: a failure message for one not placed
 * in an area that can be flooded without damage, and a success message for all being placed there.
 * Both take no arguments and build the same HTML template around a single paragraph.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Vývod není plánován v oblasti, která nemůže být zaplavena bez poškození.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            // The failure title cites a clause of DIN 1986-100, and its abstract offers two
            // remedies: move the point or change the area properties.
            var ditaTitle = $"Odlehčovací bod nebyl plánován v oblasti, kterou lze bez poškození zaplavit. [DIN 1986-100 | odst. 14.9.2]";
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
        <p class=""p"">{"Přemístěte bod odlehčení tlaku do oblasti, kterou lze bez poškození zaplavit, nebo upravte vlastnosti oblasti."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_NichtSchadlosUeberflutbar");
        }


        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            // The success variant uses the same sentence for title and abstract and cites no
            // clause; its key adds the _Success suffix to the failure key.
            var ditaTitle = $"Všechny dilatační body jsou umístěny v oblastech, které mohou být zaplaveny bez poškození.";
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
        <p class=""p"">{$"Všechny dilatační body jsou umístěny v oblastech, které mohou být zaplaveny bez poškození."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_NichtSchadlosUeberflutbar_Success");
        }
    }
}
