/*
 * Produces the fixed message for a rain retention element that has no volume entered, pairing a
 * title with an HTML abstract that asks for the volume in the component properties.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Textbausteine für Validierung von Regenwasserrückhalteanlage.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Regenrückhalteraum Volumen fehlt
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            var ditaTitle = $"U prvku pro zadržování dešťové vody chybí související objem.";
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
            "Zadejte prosím objem do vlastností komponenty retenční komory pro dešťovou vodu."}</p>
    </div>
  </body>
</html>";

            // The key passed last is the method name written as a literal, so renaming the method
            // leaves the key unchanged.
            return new DitaText(ditaTitle, ditaAbstract, "AW_RegenrueckhalteraumVolumenFehlt");
        }
    }
}
