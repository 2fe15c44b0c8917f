/*
 * Returns the message that an underground pipe must be at least DN 80, with the standard clause in
 * the title.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Grundleitung muss mindestens DN 80 haben.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
        {
            // Apart from size and clause, the title follows AW_RW_GrundleitungMindestensDN100,
            // whose abstract text is the same; the two methods also differ in key.
            var ditaTitle = $"Podzemní potrubí musí mít minimální jmenovitý průměr DN 80. [DIN 1986-100 | odst. 14.1.5.3]";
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
        <p class=""p"">{"V možnostech vyberte řady trubek, které obsahují požadované jmenovité šířky (nebo větší)."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_SW_GrundleitungMindestensDN80");
        }
    }
}
