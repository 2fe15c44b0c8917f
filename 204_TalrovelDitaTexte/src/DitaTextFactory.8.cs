/*
 * Creates the message that the maximum discharge of a roof drain is exceeded, taking the actual
 * and the required flow as preformatted strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Maximales abzuleitendes Regenabflussvolumen überschritten.
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            // qIst follows the word "z" and qSoll is printed after the literal "Qsoll = "; for "12
            // l/s" and "10 l/s" the title ends "z 12 l/s je překročena (Qsoll = 10 l/s).".
            var ditaTitle = $"Maximální odtoková kapacita střešního svodu z {qIst} je překročena (Qsoll = {qSoll}).";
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
            $"Upravte plochu střechy, která má být odvodněna, nebo zvolte jiný výrobek."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_Produktdaten_MaximalQueberschritten");
        }
    }
}
