/*
 * Returns the fixed message that systems with a shared main vent need deflections of 45° or less,
 * citing a clause of DIN 1986-100.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Systeme mit gemeinsamer Hauptlüftung müssen mit Umlenkungen kleiner gleich 45° ausgebildet sein.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
        {
            var ditaTitle = $"Systémy kolektivního hlavního větrání musí být navrženy s výchylkami menšími nebo rovnými 45°. [DIN 1986-100 | odst. 6.5.2]";
            // The abstract holds only a short prompt to check the section properties; the rule
            // itself and its source appear in the title alone.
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
        <p class=""p"">{"Zkontrolujte si prosím vlastnosti průřezu."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_SammelhauptlüftungUmlenkung");
        }
    }
}
