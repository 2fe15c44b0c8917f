/*
 * Produces the positive result of a backflow check, naming the area on which water emerges and
 * stating in the abstract that this area can be flooded without damage.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Zpětný chod nevede k poškození.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            // flächenBezeichnung is wrapped in single quotes in the title only; a null value
            // yields '' because interpolation renders null as empty text.
            var ditaTitle = $"V případě zpětného vzdutí se voda vynořuje na '{flächenBezeichnung}'.";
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
        <p class=""p"">{$@" V případě zpětného vzdutí se voda vynoří na ploše, kterou lze zaplavit, aniž by došlo ke škodám."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_Rueckstau_Success");
        }
    }
}
