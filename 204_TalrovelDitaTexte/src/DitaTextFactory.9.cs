/*
 * Builds the message that a named property is not available for the planned product, returning a
 * new DitaText on each call.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      2.1 Eigenschaft '{0}' ist für das geplante Produkt nicht vorhanden.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            // produkteigenschaft is inserted in single quotes; for "Farbe" the title contains
            // 'Farbe', while the abstract, asking to change the product or its properties, uses no
            // argument.
            var ditaTitle = $" Vlastnost '{produkteigenschaft}' není pro navržený produkt k dispozici.";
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
        <p class=""p"">{$"Upravte pořadí výrobku nebo změňte vlastnosti."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_ProdukteigenschaftNichtVorhanden");
        }
    }
}
