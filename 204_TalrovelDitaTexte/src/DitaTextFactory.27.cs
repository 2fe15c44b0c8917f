/*
 * Returns the fixed message that the type of one or more sections could not be determined.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Der/Die Teilstreckentyp(en) konnte(n) nicht bestimmt werden.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            var ditaTitle = $"Typ(y) sekce nebylo možné určit.";

            // The title states only the problem, while the abstract adds that the type is read
            // from the drawing and asks the user to check the sections concerned.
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
        <p class=""p"">{"Typ úseku nebylo možné z výkresu určit. Zkontrolujte prosím příslušné úseky."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_TeilstreckentypNichtBestimmbar");
        }
    }
}
