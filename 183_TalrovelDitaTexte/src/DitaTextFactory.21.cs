/*
 * Builds fixed Dutch-language message texts for pipe-network checks. Each one is returned as a new
 * DitaText made of a one-line text, a complete HTML page and a lookup key. Every method is static,
 * keeps no state and creates a fresh object on each call, so calls may come in any order. The
 * parameterised methods put caller strings into the texts by string interpolation. All HTML pages
 * share one head, with a relative stylesheet link and an inline style, and differ only in their
 * body. The last argument, the key, is a literal string equal to the method's own name.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Factory für DitaText Ressourcen
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Success message: the short text ends with a bracketed norm reference that the HTML
        /// paragraph leaves out, so only the short form carries the citation.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success()
        {
            // The HTML argument is a verbatim interpolated string. Doubled quotes stand for one
            // quote. The CSS braces are doubled because a single brace would open an interpolation
            // hole and the line would not compile. The text also starts with a line break, because
            // it begins on the line after the opening quote.
            return new DitaText(
                "Er is rekening gehouden met waterbehandelingsmaatregelen om steenvorming te voorkomen. [DIN 1988-200 paragraaf 12.3.2]",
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
        <p class=""p"">Er is rekening gehouden met waterbehandelingsmaatregelen om steenvorming te voorkomen.</p>
    </div>
  </body>
</html>"
                ,
                "TW_WasserhärteValidierung_Success" // key
                );
        }

        /// <summary>
        /// The short text and the HTML paragraph carry the same sentence, and no caller data is
        /// inserted.
        /// </summary>
        public static DitaText UengueltigeRingleitungGefunden()
        {
            return new DitaText(
                "Ongeldige ringleiding gevonden.",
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
        <p class=""p"">Ongeldige ringleiding gevonden.</p>
    </div>
  </body>
</html>"
                ,
                "UengueltigeRingleitungGefunden" // key
                );
        }

        /// <summary>
        /// Here the two texts differ. The short text names the fault (no consumer line found
        /// between the supply and return of a ring), while the HTML only asks the user to check the
        /// pipe routing.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            // The key is a plain string literal rather than nameof, so renaming this method leaves
            // the key unchanged.
            return new DitaText(
                "Ringkortsluiting: er is geen verbruiksleiding gevonden tussen de aan- en afvoerleidingen van een ringleiding.",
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
        <p class=""p"">Controleer het leidingtracé.</p>
    </div>
  </body>
</html>"
                ,
                "UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt" // key
                );
        }

        /// <summary>
        /// Cold-water variant of the rule after a ring. It has the same structure as the hot-water
        /// method below, and the wording differs only in the required device.
        /// </summary>
        public static DitaText UngueltigePwcZirkulationHinterRing()
        {
            return new DitaText(
                "Circulatieleidingen zonder eigen koudwaterkoeler zijn niet toegestaan achter een ringleiding.",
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
        <p class=""p"">Circulatieleidingen zonder eigen koudwaterkoeler zijn niet toegestaan achter een ringleiding.</p>
    </div>
  </body>
</html>"
                ,
                "UngueltigePwcZirkulationHinterRing" // key
                );
        }

        /// <summary>
        /// Hot-water counterpart of the method above. Its sentence says "ring" where the cold-water
        /// text says "ringleiding".
        /// </summary>
        public static DitaText UngueltigePwhZirkulationHinterRing()
        {
            return new DitaText(
                "Circulatieleidingen zonder eigen boiler zijn niet toegestaan achter een ring.",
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
        <p class=""p"">Circulatieleidingen zonder eigen boiler zijn niet toegestaan achter een ring.</p>
    </div>
  </body>
</html>"
                ,
                "UngueltigePwhZirkulationHinterRing" // key
                );
        }

        /// <summary>
        /// The HTML body holds a list of three things to check. The runs of spaces inside the
        /// paragraph collapse to single spaces when the page is rendered as HTML.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt()
        {
            return new DitaText(
                "Ongeldige ringleiding of kortsluiting herkend.",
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
        <p class=""p"">     Ringleidingen worden alleen ondersteund in de aansluiting van stromingsverdelers of T-stukken.     Controleer     <ul>
  <li>de kabelgeleiding op kortsluiting en voeg indien nodig bochten toe</li>
  <li>of er een T-stuk van de ringleiding aanwezig is in de ringleidingen zonder stroomverdelers</li>
  <li>dat bij kortsluiting in de AB-spoeltechniek een A-afsluiter wordt gemonteerd voordat de spoelwegen elkaar overlappen</li>
</ul></p>
    </div>
  </body>
</html>"
                ,
                "UngueltigeRingleitungErkannt" // key
                );
        }

        /// <summary>
        /// The five arguments appear only in the short text, as a required pair followed by an
        /// actual pair. The HTML advice has no holes. Example: ("X", "a", "b", "c", "d") gives "...
        /// Minimumvereiste voor X: (a | b) - Huidig: (c | d) [VDI 6003]". A null argument is
        /// interpolated as an empty string.
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit)
        {
            return new DitaText(
                $"Het is niet mogelijk om een comfortklasse conform VDI6003 te bereiken. Minimumvereiste voor {bauteilname}: ({sollentnahme} | {sollausstosszeit}) - Huidig: ({istentnahme} | {istausstosszeit}) [VDI 6003]",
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
        <p class=""p"">       Verhoog het afzuigdebiet met:       <ul>
  <li>Het berekeningsdebiet te verhogen</li>
  <li>De beschikbare afvoerdruk te verhogen</li>
</ul>       of verlaag het niet-circulerende volume door       <ul>
  <li>De nominale diameters te verkleinen</li>
  <li>De secties in te korten of ze nauwer te verbinden met het circulatiesysteem</li>
</ul></p>
    </div>
  </body>
</html>"
                ,
                "VerbraucherHatKomfortKlasseNull" // key
                );
        }

        /// <summary>
        /// Both texts insert the two arguments at the same places. Fehlermeldung is followed by
        /// only a space before "Doorgangssectie:", so any closing punctuation has to come with the
        /// argument. Example: ("fout.", "TS 4") gives "...berekend: fout. Doorgangssectie: TS 4."
        /// in both the short text and the paragraph.
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            return new DitaText(
                $"Verdelers van circulatievolumes kunnen niet worden berekend: {Fehlermeldung} Doorgangssectie: {Durchgangsteilstrecke}.",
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
        <p class=""p"">Verdelers van circulatievolumes kunnen niet worden berekend: {Fehlermeldung} Doorgangssectie: {Durchgangsteilstrecke}.</p>
    </div>
  </body>
</html>"
                ,
                "ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden" // key
                );
        }

        /// <summary>
        /// Success message built like the water-hardness one: the short text carries the bracketed
        /// norm reference and the HTML paragraph does not.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success()
        {
            return new DitaText(
                "Op alle aftappunten wordt de vereiste min. waterdruk aangehouden. [DIN 1988-300 | Paragraaf 5.2.1]",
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
        <p class=""p"">Op alle aftappunten wordt de vereiste min. waterdruk aangehouden.</p>
    </div>
  </body>
</html>"
                ,
                "ZuGeringerFliesswegDruckEntnahmeFliessweg_Success" // key
                );
        }

        /// <summary>
        /// Both arguments appear only in the short text, and the HTML gives fixed advice about the
        /// mixing valve. Example: ("1.0 bar", "1.3 bar") gives "...PWC / PWH van 1.0 bar is
        /// overschreden. (1.3 bar) [DIN EN 806-2 | Paragraaf. 9.3]".
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz)
        {
            return new DitaText(
                $"Het maximale verschil in stroomdrukken PWC / PWH van {maxdppwcpwh} is overschreden. ({druckdifferenz}) [DIN EN 806-2 | Paragraaf. 9.3]",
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
        <p class=""p"">Om ervoor te zorgen dat het mengventiel correct functioneert, wordt aanbevolen om het maximale verschil in de stroomdrukken van de aftappaden in acht te nemen.</p>
    </div>
  </body>
</html>"
                ,
                "ZuGrosseMischverbraucherDruckdifferenz" // key
                );
        }

        /// <summary>
        /// The nennweite argument is used only in the short text. The DN20 limit in the HTML
        /// recommendation is fixed text and does not follow the argument.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite)
        {
            return new DitaText(
                $"Nominale diameter van de ringleiding {nennweite}.",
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
        <p class=""p"">Om de doeltreffendheid van de stroomverdeler te vergroten, raden we aan nominale diameters van max. DN20 in de ringleiding te dimensioneren. <ul>
  <li>Verdeel de verbruikers in meerdere korte ringleidingen.</li>
  <li>Wijzig het leidingtracé om de secties in te korten.</li>
  <li>Verminder de individuele weerstanden in het leidingsysteem.</li>
</ul></p>
    </div>
  </body>
</html>"
                ,
                "ZuGrosseRingNennweite" // key
                );
        }

        /// <summary>
        /// maxVolumenstrom is inserted into both texts. In the HTML it sits in parentheses after
        /// the ΣVR_max label, so ("2 l/s") produces "(ΣVR_max 2 l/s)" there and "...groter dan 2
        /// l/s." in the short text.
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom)
        {
            return new DitaText(
                $"Het totale debiet van de ringleiding is groter dan {maxVolumenstrom}.",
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
        <p class=""p"">Hygiënische doorstroming door de ringleiding kan niet worden gegarandeerd als het totale debiet te hoog is (ΣVR_max {maxVolumenstrom}).</p>
    </div>
  </body>
</html>"
                ,
                "ZuGrosserRingVolumenstrom" // key
                );
        }

    }
}
