/*
 * Creates the message for insufficient pressure along a flow path, taking the available pressure
 * and the shortfall as preformatted strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Nedostatečný tlak.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            // The two values appear in order, available pressure then shortfall; for "2.0 bar" and
            // "0.3 bar" the title ends "2.0 bar alespoň o 0.3 bar.".
            var ditaTitle = $"Nedostatečný dostupný tlak: tlaková ztráta v průtokové cestě překračuje dostupný tlak. {verfügbarerDruck} alespoň o {fehlenderDruck}.";

            // Runs of spaces inside the paragraph string are kept in the HTML but collapse when it
            // is rendered.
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
        <p class=""p"">{$@"      Nebylo nalezeno žádné rozdělení jmenovitých velikostí, pro které by byla tlaková ztráta v průtokové cestě dostatečně nízká.      Zkontrolujte nastavené řady potrubí a možnosti výpočtu.    "}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_NichtGenuegendDruckInTeilstrecke");
        }
    }
}
