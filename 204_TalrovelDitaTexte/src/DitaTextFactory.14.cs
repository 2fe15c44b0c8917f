/*
 * Returns a parameterless message stating that the rain intensity for emergency drainage must
 * exceed the normal rain intensity, with an abstract pointing to the options.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;
    
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Die Regenspende für den Notüberlauf ist zu gering.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            var ditaTitle = $"Srážkový úhrn pro nouzové odvodnění musí být vyšší než běžný srážkový úhrn.";

            // The abstract uses the same template as the other factory methods: a fixed HTML head
            // linking commonltr.css by relative path, and a single paragraph filled from the
            // interpolation hole.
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
        <p class=""p"">{$"Opravte prosím odvod dešťové vody ve volitelných možnostech."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_RegenspendeNotentwässerungZuKlein");
        }
    }
}
