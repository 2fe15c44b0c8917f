/*
 * Builds the message shown when the available volume of a rain retention chamber is below the
 * required volume, with both values supplied by the caller as preformatted strings.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    /// <summary>
    /// Textbausteine für Validierung von Regenwasserrückhalteanlagen.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Verfügbares Volumen im Regenrückhalteraum ist kleiner als das geforderte Volumen.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            // Both arguments go into the title as given, so units and formatting come from the
            // caller; for "5 m³" and "8 m³" the title ends "je 5 m³ menší než požadovaný objem 8
            // m³.", and a null argument becomes empty text.
            var ditaTitle = $"Objem zadržené dešťové vody je {regenrückhalteraum} menší než požadovaný objem {benötigtesVolumen}.";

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
            $"Zvětšete prosím dostupný objem ve vlastnostech součásti součásti retenční komory pro dešťovou vodu."}</p>
    </div>
  </body>
</html>";
            return new DitaText(ditaTitle, ditaAbstract, "AW_RegenrueckhalteraumZuKlein");
        }
    }
}
