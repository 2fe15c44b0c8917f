/*
 * Returns the fixed message that back-to-back rain retention chamber elements are not supported on
 * one flow path.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      V průtokové cestě jsou k dispozici dvě retenční komory pro dešťovou vodu.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            // The title names the unsupported connection, while the abstract states the rule of
            // one retention chamber per flow path and asks for the drawing to be changed.
            var ditaTitle = $"Není podporováno spojení prvků retenční komory pro dešťovou vodu zády k sobě.";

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
        <p class=""p"">{"Na jednu průtokovou trasu může být umístěna pouze jedna retenční komora na dešťovou vodu. Podle toho upravte výkres."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_Nur1RegenrueckhalteraumProFliessweg");
        }
    }
}
