/*
 * Creates the message that the backwater height on an open area exceeds the maximum allowed
 * height, taking the present height, the area name and the limit as strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Textbausteine für die Validierung von Aufstauhöhen.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Akumulační výška překročena na parkovišti.
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            // The holes take stauhöheVorhanden, freifläche and maxZulStauhöhe in that order, with
            // the area name in single quotes; the abstract uses none of them.
            var ditaTitle = $"Výška nádrže od {stauhöheVorhanden} volného prostoru '{freifläche}' překračuje maximální přípustnou akumulační výšku {maxZulStauhöhe}.";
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
        <p class=""p"">{$" Zmenšete odvodňovanou plochu."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_StauhoehenAufFreiflaechenValidierung");
        }
    }
}
