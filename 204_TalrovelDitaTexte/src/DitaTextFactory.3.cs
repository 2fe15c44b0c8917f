/*
 * Builds the message that on backflow water emerges on an area that cannot be flooded without
 * damage, naming that area.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Při zpětném vzdutí vytéká voda na plochu, kterou nelze bez poškození zaplavit.
        /// </summary>
        /// <param name="flächenBezeichnung">Popis oblasti.</param>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // The area name comes last in the title, in single quotes; a null name yields an empty
            // '' pair.
            var ditaTitle = $"V případě zpětného vzdutí se voda objeví na území, které nelze zaplavit, aniž by došlo ke škodám '{flächenBezeichnung}'.";
            // The abstract gives the remedy, a backflow flap or a wastewater lifting unit; its
            // verbatim paragraph string keeps the spaces between the two sentences, which HTML
            // rendering collapses.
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
        <p class=""p"">{$@" V případě zpětného vzdutí voda vytéká na oblast, kterou nelze zaplavit, aniž by došlo ke škodám.   Chraňte tuto oblast před zpětným vzdutím pomocí zpětné klapky nebo zvedacího zařízení odpadních vod."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_NichtSchadloseUeberflutung");
        }
    }
}
