/*
 * Builds Dutch-language check messages as DitaText values. Every method pairs a one-line summary
 * with a complete HTML page holding a longer hint, and passes its own method name as the third
 * argument. The methods keep no state and do not depend on each other, so they can be called in
 * any order, and each call creates a new DitaText. Where a method takes parameters, they are
 * already formatted strings that go into the summary only; the HTML page is always built from
 * fixed text. Each method repeats the page template in full, so a change to its head or styling
 * has to be made in every copy in this file.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no parameters. The summary and the page paragraph state the same restriction, so
        /// every call returns the same content.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            // The summary ends in a bracketed tag. Across these methods the tag varies or is left
            // out, and one method takes it as a parameter, so the tag is part of the summary text
            // rather than something added afterwards.
            var wissensdatenbank = "Spoelleidingen worden niet ondersteund achter een ringleiding. [TELVIRO]";

            // In this verbatim interpolated string, the line break after the opening quote and all
            // indentation are kept, so the page starts with a newline. Doubled quotes become
            // single quotes, and the doubled braces in the style rule become literal braces
            // instead of interpolation holes. The nested string in the paragraph has no holes, so
            // it is inserted as written. The stylesheet link is relative, so it resolves against
            // wherever the page is displayed.
            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Spoelleidingen worden niet ondersteund achter een ringleiding."}</p>
    </div>
  </body>
</html>";

            // nameof yields the method name as a compile-time string, so renaming this method also
            // changes the third value passed to DitaText.
            return new DitaText(wissensdatenbank, ganzInhalt, nameof(SpuelleitungHinterRing));
        }

        /// <summary>
        /// The summary states the rule and the page gives the remedy. The doubled quotes inside the
        /// paragraph's nested verbatim string render as plain quotation marks around the property
        /// name.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            var wissensdatenbank = "Spoelrelevante verbruikers zijn alleen toegestaan buiten ringleidingen. [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verwijder de eigenschap ""Doorspoel-relevant"" in de componenteigenschappen van de verbruiker of verwijder de spoeltechniek."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt));
        }

        /// <summary>
        /// The paragraph text starts with a space inside the nested string. The space is kept in
        /// the HTML, where whitespace collapsing during rendering hides it.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            var wissensdatenbank = "Het Control-Plus meetarmatuur kan niet worden aangesloten op een HS2. [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Kies een HS2 met geïntegreerde volumestroommeting."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden));
        }

        /// <summary>
        /// Takes no parameters. The page adds a recommendation that the summary lacks, so showing
        /// only the summary drops that advice.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            var wissensdatenbank = "Eindspoelunit zonder inspectieafsluiting. [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Telviro raadt aan om in het voorgaande hoofdstuk een hoekzittingafsluiter voor inspectiedoeleinden te plannen voor begrenzingsspoeleenheden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_FehlendeAbsperrung));
        }

        /// <summary>
        /// The summary and the paragraph carry the same sentence; only the summary has the
        /// bracketed tag.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            // The apostrophes around 'Ja' are ordinary characters in a regular string literal and
            // need no escaping.
            var wissensdatenbank = "Er is geen MASTER toegewezen aan een afsluiter, verander de eigenschap van de regelaar die is toegevoegd aan een component in 'Ja'! [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er is geen MASTER toegewezen aan een afsluiter, verander de eigenschap van de regelaar die is toegevoegd aan een component in 'Ja'!"}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_FehlenderMaster));
        }

        /// <summary>
        /// Built like the method above: the same sentence appears in summary and paragraph, and
        /// only the element reported as missing changes.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            var wissensdatenbank = "Er is geen afsluiter toegewezen aan een slaaf, verander de eigenschap van de regelaar die is toegevoegd aan een component in 'Ja'! [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er is geen afsluiter toegewezen aan een slaaf, verander de eigenschap van de regelaar die is toegevoegd aan een component in 'Ja'!"}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_FehlenderSlave));
        }

        /// <summary>
        /// Same structure as the two methods above: the paragraph repeats the summary without its
        /// bracketed tag.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            var wissensdatenbank = "Er is geen lekkageset toegewezen aan een afsluiter, verander de eigenschap van de regelaar die is toegevoegd aan een component in 'Ja'! [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er is geen lekkageset toegewezen aan een afsluiter, verander de eigenschap van de regelaar die is toegevoegd aan een component in 'Ja'!"}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_KeinVentilMitLeckageset));
        }

        /// <summary>
        /// The summary and the paragraph match apart from the tag. The word order differs slightly
        /// from the sibling messages above, so a text search across them should not rely on one
        /// exact shared phrase.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            var wissensdatenbank = "Er is geen logica toegewezen aan een afsluiter, wijzig de eigenschap van de regelaar die aan een component is toegevoegd in 'Ja'! [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er is geen logica toegewezen aan een afsluiter, wijzig de eigenschap van de regelaar die aan een component is toegevoegd in 'Ja'!"}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_KeinVentilMitLogic));
        }

        /// <summary>
        /// Splits its message into two sentences but otherwise follows the same pattern: the
        /// paragraph equals the summary without the tag.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            var wissensdatenbank = "Er is aan geen enkele afsluiter een timerset toegewezen. Wijzig de eigenschap van de regelaar die aan een component is toegevoegd in 'Ja'! [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er is aan geen enkele afsluiter een timerset toegewezen. Wijzig de eigenschap van de regelaar die aan een component is toegevoegd in 'Ja'!"}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_KeinVentilMitTimerset));
        }

        /// <summary>
        /// Unlike most methods here, the summary has no bracketed tag. The page gives the remedy.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            var wissensdatenbank = "De maximale spoelcapaciteit van de HS2 volgens de aanbevelingen van de fabrikant is overschreden.";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wijzig de flowbegrenzer of verdeel de spoelcapaciteit over meerdere stromingstrajecten."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten));
        }

        /// <summary>
        /// Both string arguments go only into the summary, count first and temperature second. For
        /// example, "3" and "25 °C" give "3 Sectie(s) worden niet gespoeld en hebben een
        /// omgevingstemperatuur &gt; 25 °C." followed by the bracketed reference. A null argument
        /// is inserted as an empty string, so the sentence still builds but with a gap.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            var wissensdatenbank = $"{AnzahlTeilstrecken} Sectie(s) worden niet gespoeld en hebben een omgevingstemperatuur > {umgebungstemperaturMax}. [DIN 1988-200 | Paragraaf 3.6]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Spoel de secties met behulp van spoelsystemen of controleer de omgevingstemperatuur."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden));
        }

        /// <summary>
        /// The summary uses $ with no holes and ends in a trailing space; both are kept as written.
        /// No bracketed tag follows.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            var wissensdatenbank = $"De component voor de algemene aansluiting van het regelsysteem wordt niet langer ondersteund. ";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Voer de besturing rechtstreeks in de LORRIVAN-componenten in."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(Spueltechnik_VeralteteSymbole));
        }

        /// <summary>
        /// The single argument sits in the middle of the summary and the code adds no unit, so the
        /// caller's string must carry one: passing "12 m" yields "... uittapleiding van 12 m." plus
        /// the reference. The paragraph ends with spaces that are kept in the string but collapse
        /// when rendered.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            var wissensdatenbank = $"Sporadisch stromende componenten werden verbonden met een uittapleiding van {Leitungslaenge}. [DIN 1988-200 | Paragraaf 10.2.5]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer de lengte en nominale diameter van de uittapleiding.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil));
        }

        /// <summary>
        /// Counterpart for the passing case; it takes no arguments. Its page explains that the
        /// length-to-diameter ratio decides whether the failing message appears. The limit it
        /// refers to is kept in the options, not in this code.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            var wissensdatenbank = "Alle verbindingsleidingen naar sporadisch stromende componenten lopen geen risico op stagnatie. [DIN 1988-200 | Paragraaf 10.2.5]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Of een verbindingsleiding naar een component met sporadische stroming het risico op stagnatie loopt, hangt af van de verhouding tussen de lengte van de verbindingsleiding en de inwendige pijpdiameter. Als deze verhouding groter is dan de ""lengte/diameter"" verhouding die is opgeslagen in de opties, dan zou een overeenkomstige melding zijn gegenereerd."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success));
        }

        /// <summary>
        /// The paragraph contains runs of spaces between and after its sentences. They stay in the
        /// string and only collapse when the HTML is rendered.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            var wissensdatenbank = "De stromingsdeler bevindt zich in een niet-circulerende of niet-gespoelde PWC-sectie. [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Om de werking van de stromingsverdeler te garanderen, is een gedwongen doorstroming nodig.    Vul het stromingstraject aan met spoelrelevante verbruikers of spoeltechniek.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(StroemungsteilerOhneSpuelung));
        }

        /// <summary>
        /// The summary and the paragraph match apart from the tag.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation()
        {
            var wissensdatenbank = "Stromingsdeler in niet-circulerende PWH-sectie. Sectie moet worden aangesloten op circulatie. [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Stromingsdeler in niet-circulerende PWH-sectie. Sectie moet worden aangesloten op circulatie."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(StroemungsteilerOhneZirkulation));
        }

        /// <summary>
        /// All four strings go into the summary in this order: maximum, peak flow, circulation
        /// flow, total. The total is not computed here. For "2.0 l/s", "1.5 l/s" and "0.8 l/s" the
        /// caller has to supply "2.3 l/s" itself, and the text is built whether or not the values
        /// agree. The paragraph mentions calculation standards but contains no values.
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            // The parentheses around each value are literal text, so an empty argument shows as
            // "()" in the sentence.
            var wissensdatenbank = $"De maximale onttrekkingsvolumestroom van het KTS-zoetwaterstation van ({maximaleEntnahme}) wordt overschreden door de piekvolumestroom ({spitzenVolumenstrom}) plus de circulatievolumestroom ({zirkulationsVolumenstrom}). Totaal: ({geforderteEntnahme}). [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"      De piekvolumestroom van de leidingnetberekening volgens DIN 1988-300 (tweede piek) kan, afhankelijk van het gebruik en het project, sterk afwijken van de minieme piek, die wordt gebruikt voor de dimensionering van de verwarming van het drinkwater volgens DIN EN 12831-3. Als het berekende piekdebiet echter over een langere periode nodig is, moet een geschikt product worden geselecteerd.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(ThermoBoxMaximaleEntnahmeUeberschritten));
        }

        /// <summary>
        /// The first argument names the device and the second the supply temperature; both appear
        /// only in the summary. The page paragraph has leading and trailing spaces, which are
        /// inserted verbatim.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            var wissensdatenbank = $"De {thermobox} is ontworpen met behulp van het snelle ontwerp met een aanvoertemperatuur van {auslegungstemp}. [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"   Voor een gedetailleerde berekening van het drinkwaterstation, inclusief buffertank en andere systeemtemperaturen, vul je het KTS-gegevensinvoerformulier in en stuur je dit naar service@manufacturer.example.   Bevestig het product na het gedetailleerde ontwerp.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(ThermoBoxOhneProdukt));
        }

        /// <summary>
        /// The arguments are the current and the maximum length, inserted in that order into the
        /// summary. The paragraph's nested string spans several source lines, so its list markup
        /// and line breaks are copied into the page unchanged.
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            // A null argument is inserted as an empty string, leaving a double space before
            // "buislengtes".
            var wissensdatenbank = $"Hygiënische stroming door de ringleiding kan niet worden gegarandeerd voor {aktuelle_laenge} buislengtes (maximale lengte {maximale_laenge}). [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer    <ul>
  <li>het leidingverloop</li>
  <li>de werkelijke leidinglengtes</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TStueckRingleitungsLaengeIstUeberschrittenPwc));
        }

        /// <summary>
        /// The summary is a verbatim interpolated string, so any quote added to it would need
        /// doubling. The four arguments fill pressure loss, inlet pressure, outlet pressure and
        /// maximum outlet pressure in that order. All are strings, so two arguments passed in the
        /// wrong order would print in the wrong places without any compile error.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            var wissensdatenbank = $@"Het drukverlies in het drukreduceerventiel ({berechneterDruckVerlustVonBauteil}) is zo groot dat bij een inlaatdruk van {berechneter_Eingangsdruck} de uitlaatdruk lager wordt dan {berechneter_Ausgangssdruck}. Maximaal mogelijke uitlaatdruk: {maximalerAusgangsdruck}.";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer de technische gegevens en de noodzaak van het drukreduceerventiel."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_DruckMindererAusserhalbRegelbereich));
        }

        /// <summary>
        /// The measured difference comes first and the minimum second. No comparison is made here;
        /// the method only words the result.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            var wissensdatenbank = $"Het drukverschil van {druckDifferenz} over het drukreduceerventiel is kleiner dan {minimalDruckDifferenz}.";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Er is geen drukreduceer nodig."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_DruckMindererDifferenzZuKlein));
        }

        /// <summary>
        /// Takes no arguments and the summary has no bracketed tag. The page explains the rule
        /// behind the summary.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            var wissensdatenbank = "De nominale diameter van het drukreduceerventiel is groter dan de nominale doorsnede.";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Voor een optimale werking van een drukreduceerventiel moet deze worden gepland met een maximale nominale sectiegrootte."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_DruckMindererGroesserAlsTeilstrecke));
        }

        /// <summary>
        /// Produces the same page paragraph as TW_RegelungWirdNichtUnterstuetzt. The two differ
        /// only in the summary's bracketed tag and in the identifier passed to DitaText.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            var wissensdatenbank = "Het geselecteerde regeltype wordt niet ondersteund. [TELVIRO]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer de instellingen die u hebt gemaakt."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_LORRIVAN_Hygienespuelung_Regelung));
        }

        /// <summary>
        /// The fourth argument becomes the bracketed tag, so the caller chooses the source shown at
        /// the end of the summary. For "1.0 bar", "0.2 bar", "WC" and a name N, the summary reads
        /// "... rustdruk van 1.0 bar wordt onderboden door 0.2 bar in de aansluiting van WC. [N]".
        /// The paragraph lists three checks as HTML list items.
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string fehlenderDruck, string bauteil, string produktHerstellerName)
        {
            var wissensdatenbank = $"De minimaal vereiste rustdruk van {minimumRuheDruck} wordt onderboden door {fehlenderDruck} in de aansluiting van {bauteil}. [{produktHerstellerName}]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer     <ul>
  <li>de minimale toevoerdruk van de druktrap</li>
  <li>de geodetische hoogte van de verbruiker</li>
  <li>het leidingtracé of de netwerkstructuur</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_MindestRuhedruckUnterschritten));
        }

        /// <summary>
        /// Untagged variant of the unsupported-control message; its paragraph is identical to the
        /// one from TW_LORRIVAN_Hygienespuelung_Regelung.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            var wissensdatenbank = "Het geselecteerde regeltype wordt niet ondersteund.";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer de instellingen die u hebt gemaakt."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_RegelungWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// The method name contains non-ASCII letters, which C# identifiers allow, and nameof
        /// passes them unchanged as the third argument. The summary and the paragraph carry the
        /// same sentence.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            var wissensdatenbank = "Een keerklep vóór een hygiënespoelers is niet toegestaan.";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Een keerklep vóór een hygiënespoelers is niet toegestaan."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_RückflussverhindererVorHygienespülung));
        }

        /// <summary>
        /// The single argument names the mixing-consumer types and is placed inside parentheses in
        /// the summary. An empty string leaves "()" in the text.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            var wissensdatenbank = $"Aan de vereiste bescherming tegen verbranding wordt niet voldaan bij de tappunten ({mischverbraucherTyp}). [DIN EN 806-2 | Paragraaf 9.3]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er moet een thermostatische mengkraan worden gebruikt om de vereiste bescherming tegen verbranding te garanderen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_VerbruehSchutzFehlt));
        }

        /// <summary>
        /// Passing-case counterpart with no arguments. Its summary and paragraph say the same thing
        /// with a slightly different preposition.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success()
        {
            var wissensdatenbank = "Er wordt voldaan aan de vereiste bescherming tegen verbranding bij de tappunten. [DIN EN 806-2 | Paragraaf 9.3]";

            var ganzInhalt = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er wordt voldaan aan de vereiste bescherming tegen verbranding op de tappunten."}</p>
    </div>
  </body>
</html>";

            return new DitaText(wissensdatenbank, ganzInhalt, nameof(TW_VerbruehSchutzFehlt_Success));
        }
    }
}
