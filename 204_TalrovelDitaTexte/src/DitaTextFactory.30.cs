/*
 * Returns the fixed message that a flow path contains more than one vacuum valve, with a bracketed
 * tag ending the title in place of a standard clause.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      V průtokové cestě je více než jeden podtlakový ventil.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {
            var ditaTitle = $"V průtokové cestě je více než jeden podtlakový ventil. [SELVEDEX]";

            // The abstract repeats the title's statement without the tag and gives no remedy; the
            // key literal matches the method name.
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
        <p class=""p"">{"V průtokové cestě je více než jeden vakuový ventil."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_MehrAlsEinVakuumVentil");
        }
    }
}
