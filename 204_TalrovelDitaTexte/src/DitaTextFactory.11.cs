/*
 * Returns the message for a rain retention chamber component whose throttle outflow is not set; it
 * takes no input, so every call yields the same text.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Regenrückhalteraum Drosselabfluss fehlt.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            var ditaTitle = $"V součásti komory pro zadržování dešťové vody chybí škrticí klapka.";

            // In this verbatim interpolated string, doubled quotes become single quotes and the
            // doubled braces in the CSS rule become literal braces; the one hole inserts the
            // instruction paragraph.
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
        <p class=""p"">{"Zadejte prosím škrticí klapku ve vlastnostech komponenty retenční komory dešťové vody."}</p>
    </div>
  </body>
</html>";
            return new DitaText(ditaTitle, ditaAbstract, "AW_RegenrueckhalteraumDrosselabflussFehlt");
        }
    }
}
