/*
 * Builds the message that a named emergency outlet is not placed above a surface that can be
 * flooded without damage.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      2.1 Nouzový vývod '{0}' není umístěn nad plochou, kterou lze bez poškození zaplavit.
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            // notauslauf is used twice, in quotes in the title and again in the abstract's
            // instruction to move that outlet; for "N1" both show 'N1'.
            var ditaTitle = $"Nouzové zásuvky '{notauslauf}' není umístěn nad plochou, kterou lze zaplavit, aniž by došlo k poškození.";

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
        <p class=""p"">{$"Umístěte nouzový vývod '{notauslauf}' nad povrch, který může být zaplaven, aniž by došlo k poškození."}</p>
    </div>
  </body>
</html>";

            // The key repeats the method name, umlauts included.
            return new DitaText(ditaTitle, ditaAbstract, "AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung");
        }
    }
}
