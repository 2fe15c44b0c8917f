/*
 * Builds the message for a shared main vent that is too small, where no pipe above a given nominal
 * size with a large enough inner diameter exists for the section.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Für den Abschnitt ist kein Rohr mit einer Nennweite größer der DN {0} und einem Innendurchmesser größer gleich {1} vorhanden.
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            // größteHauptlüftung follows the literal "DN " prefix, so passing "DN 100" would print
            // DN twice; for "100" and "110 mm" the title reads "větším než DN 100 a vnitřním
            // průměrem větším nebo rovným 110 mm".
            var ditaTitle = $"Příliš malé kolektivní hlavní větrání: neexistuje žádné potrubí o jmenovitém průměru větším než DN {größteHauptlüftung} a vnitřním průměrem větším nebo rovným {mindestDurchmesser} je k dispozici. [DIN 1986-100 | odst. 14.1.6.2]";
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
        <p class=""p"">{$"Zkontrolujte, zda jsou pro daný úsek k dispozici trubky."}</p>
    </div>
  </body>
</html>";
 
            return new DitaText(ditaTitle, ditaAbstract, "AW_SammelHauptZuKlein");
        }
    }
}
