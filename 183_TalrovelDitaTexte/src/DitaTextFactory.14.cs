/*
 * Builds DitaText message objects for network validation findings. Each is made from three parts:
 * a one-line Dutch summary, a small self-contained HTML page with an explanation or instruction,
 * and a key string that equals the name of the method that creates it. Every method is a stateless
 * static call whose string arguments the caller has already formatted. Those arguments are spliced
 * into the summary, and sometimes into the HTML body, through string interpolation, so a null
 * argument becomes an empty string rather than an error. All pages share the same head, which
 * links commonltr.css and declares UTF-8 so characters such as ë, é and Ü display correctly. The
 * pages differ only in the paragraph inside the taskbody div.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a required peak flow that cannot be carried. Both arguments appear only in the
        /// summary line; the HTML body holds a fixed instruction, so changing a parameter never
        /// alters the page text.
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(
            string förderstrom,
            string maxFörderstrom)
        {
            // Worked example: with förderstrom "3,2 l/s" and maxFörderstrom "2,5 l/s", the summary
            // reads "Het vereiste piekdebiet van 3,2 l/s kan niet worden getransporteerd (max. 2,5
            // l/s met extra toevoer)." The spaces inside the braces belong to the expression
            // syntax and do not reach the output. The CSS braces are doubled because the page is
            // an interpolated verbatim string; a single brace would open an interpolation hole and
            // break compilation.
            return new Messages.Contracts.DitaText(
                $"Het vereiste piekdebiet van { förderstrom } kan niet worden getransporteerd (max. { maxFörderstrom } met extra toevoer).",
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
        <p class=""p"">{ $"Verdeel de verbruikers in meerdere scheidingsstations." }</p>
    </div>
  </body>
</html>",
                "TW_TrennstationFoerderstromZuGross");
        }

        /// <summary>
        /// Takes no arguments, so every call yields identical summary, page and key.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt()
        {
            // The explanation paragraph is a plain verbatim string (@ without $). Braces inside it
            // would therefore print literally, unlike the $-prefixed inner strings used elsewhere.
            // The bracketed tag ending the summary is emitted exactly as written.
            return new Messages.Contracts.DitaText(
                "Er was geen membraanexpansievat gepland na het scheidingsstation. [TELVIRO]",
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
        <p class=""p"">{ @"Temperatuurschommelingen in het systeem leiden tot drukschommelingen die storingen of onderbrekingen in de werking kunnen veroorzaken. Deze drukschommelingen worden opgevangen en geëlimineerd met een membraanexpansievat, dat ook het aantal cycli vermindert door de zeer kleine onttrekkingen aan de drukzijde." }</p>
    </div>
  </body>
</html>",
                "TW_TrennstationMagFehlt");
        }

        /// <summary>
        /// The single flow value is used only in the summary; the page carries a fixed instruction
        /// to plan a second inlet and its supply.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(
            string förderstrom)
        {
            // The inner $"..." in the body has no holes, so it evaluates to its literal text.
            // Adding a brace there would require doubling it, just as in the outer template.
            return new Messages.Contracts.DitaText(
                $"Het vereiste piekdebiet van { förderstrom } kan niet permanent worden getransporteerd. Daarom is een tweede inlaat nodig.",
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
        <p class=""p"">{ $"Plan een tweede inlaat en de toevoer hiervoor." }</p>
    </div>
  </body>
</html>",
                "TW_TrennstationZweiterZulaufWirdBenoetigt");
        }

        /// <summary>
        /// The method performs no comparison of its own; the caller decides when the input hardness
        /// is at or below the target. Both values are inserted into summary and body alike, so the
        /// page repeats the summary sentence word for word.
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(
            string aktuelleWasserhärte,
            string zielWasserhärte)
        {
            // With aktuelleWasserhärte "8" and zielWasserhärte "10", both sentences read "...omdat
            // de invoerhardheid 8 kleiner of gelijk is aan de doelhardheid 10." Swapping the
            // arguments would invert the stated relation.
            return new Messages.Contracts.DitaText(
                $"Het onthardingssysteem is niet nodig omdat de invoerhardheid { aktuelleWasserhärte } kleiner of gelijk is aan de doelhardheid { zielWasserhärte }.",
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
        <p class=""p"">{ $"Het onthardingssysteem is niet nodig omdat de invoerhardheid { aktuelleWasserhärte } kleiner of gelijk is aan de doelhardheid { zielWasserhärte }." }</p>
    </div>
  </body>
</html>",
                "TW_UeberfluessigerEnthaerter");
        }

        /// <summary>
        /// The usage-type id is quoted in single quotes in both summary and body. A null id yields
        /// an empty pair of quotes: ''.
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
        {
            // Summary and body are built from the same interpolation, so both must be edited
            // together to keep them consistent.
            return new Messages.Contracts.DitaText(
                $"Onbekend gebruikstype '{ nutzungsartId }' wordt genegeerd.",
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
        <p class=""p"">{ $"Onbekend gebruikstype '{ nutzungsartId }' wordt genegeerd." }</p>
    </div>
  </body>
</html>",
                "TW_unbekannteNutzungsart");
        }

        /// <summary>
        /// Mirrors the usage-type message, but for a unit id. Only the noun and the key differ, so
        /// the two keys must stay distinct for callers to tell them apart.
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
        {
            // For nutzungseinheitId "NE-3", both texts read "Onbekende gebruikseenheid 'NE-3'
            // wordt genegeerd."
            return new Messages.Contracts.DitaText(
                $"Onbekende gebruikseenheid '{ nutzungseinheitId }' wordt genegeerd.",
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
        <p class=""p"">{ $"Onbekende gebruikseenheid '{ nutzungseinheitId }' wordt genegeerd." }</p>
    </div>
  </body>
</html>",
                "TW_unbekannteNutzungseinheit");
        }

        /// <summary>
        /// The two valve names are quoted in the order passed. Exchanging them changes only the
        /// wording order, not the meaning; the body gives a fixed request to choose one variant.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(
            string regulierventil1,
            string regulierventil2)
        {
            // Neither valve name appears in the HTML page, so the page alone does not identify
            // which valves clash.
            return new Messages.Contracts.DitaText(
                $"Mengsels van '{ regulierventil1 }' en '{ regulierventil2 }' zijn niet toegestaan.",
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
        <p class=""p"">{ $"Kies voor één variant." }</p>
    </div>
  </body>
</html>",
                "TW_UnerlaubteMischungVonAutoRegulierventilen");
        }

        /// <summary>
        /// Takes no arguments. The summary and the body paragraph hold the same literal sentence.
        /// </summary>
        public static DitaText TW_UngueltigerBypassInZirkulationskreis()
        {
            // The body's inner expression is an ordinary string literal inside the interpolation
            // hole, so it is copied unchanged into the paragraph.
            return new Messages.Contracts.DitaText(
                "Ongeldige bypass in circulatieleiding.",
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
        <p class=""p"">{ "Ongeldige bypass in circulatieleiding." }</p>
    </div>
  </body>
</html>",
                "TW_UngueltigerBypassInZirkulationskreis");
        }

        /// <summary>
        /// The summary carries a bracketed standard reference that the page omits. The page gives
        /// the reason: filters, pressure reducers and booster systems must stay out of that flow
        /// path.
        /// </summary>
        public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
        {
            // The Ü in the summary and the body relies on the UTF-8 declaration in the page head,
            // and on the summary's consumer handling Unicode, to display correctly.
            return new Messages.Contracts.DitaText(
                "Ontoelaatbare component in het stromingstraject naar de LWÜ [DIN 1988-600 | Paragraaf 4.2]",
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
        <p class=""p"">{ "Om de betrouwbaarheid van de toevoer in geval van brand te garanderen, zijn componenten zoals filters, drukreduceerventielen en een drukverhogingssysteem niet toegestaan in het stromingstraject naar de LWÜ of type F brandkraan." }</p>
    </div>
  </body>
</html>",
                "TW_UngueltigesBauteilInHydrFliessweg");
        }

        /// <summary>
        /// The count arrives as a string, so number formatting is left to the caller. The wording
        /// is fixed: a value of "1" still reads "paragrafen" and "secties".
        /// </summary>
        public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
        {
            // With "4", the summary reads "...aanbevolen in 4 paragrafen. [DIN 1988-200 paragraaf.
            // 12.3.2]" and the body reads "...aanbevolen in 4 secties." with no bracketed
            // reference, so the two texts are not identical.
            return new Messages.Contracts.DitaText(
                $"Waterbehandelingsmaatregelen om steenvorming te voorkomen worden aanbevolen in { AnzahlTeilstreckenInError } paragrafen. [DIN 1988-200 paragraaf. 12.3.2]",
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
        <p class=""p"">{ $"Waterbehandelingsmaatregelen om steenvorming te voorkomen worden aanbevolen in { AnzahlTeilstreckenInError } secties." }</p>
    </div>
  </body>
</html>",
                "TW_WasserhärteValidierung");
        }

        /// <summary>
        /// Takes no arguments. The summary states the single-incoming-section rule; the page only
        /// asks the user to check the drawing.
        /// </summary>
        public static DitaText TW_ZuvieleEingehendeTeilstrecken()
        {
            // Both strings are constant, so this object can be recreated at will without differing
            // between calls.
            return new Messages.Contracts.DitaText(
                "Fout in tekening: deze sectie heeft mogelijk slechts één inkomende sectie.",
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
        <p class=""p"">{ "Controleer de tekening." }</p>
    </div>
  </body>
</html>",
                "TW_ZuvieleEingehendeTeilstrecken");
        }

        /// <summary>
        /// This method and the next form a pair: here a transfer-injection component sits outside
        /// an injection circuit; there the component is missing inside one. Their keys must stay
        /// distinct.
        /// </summary>
        public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
        {
            // The page gives a general check instruction rather than repeating the summary.
            return new Messages.Contracts.DitaText(
                "Een component voor transferinjectie mag alleen worden gebruikt in combinatie met een injectiecircuit.",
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
        <p class=""p"">{ "Controleer het beoogde gebruik en de installatiesituatie." }</p>
    </div>
  </body>
</html>",
                "UebergangEinspritzleitungAusserhalbVonBypass");
        }

        /// <summary>
        /// The summary and the page paragraph are the same literal sentence, which includes the
        /// replacement instruction.
        /// </summary>
        public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
        {
            // Because the page repeats the summary, edits to the wording must be applied in both
            // places.
            return new Messages.Contracts.DitaText(
                "Er is een injectiecircuit herkend. Vervang de injectieklep door een component voor transferinjectie.",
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
        <p class=""p"">{ "Er is een injectiecircuit herkend. Vervang de injectieklep door een component voor transferinjectie." }</p>
    </div>
  </body>
</html>",
                "UebergangEinspritzleitungFehltInEinspritzschaltung");
        }

        /// <summary>
        /// This method and the following one share the "Ongeldige druktrap:" prefix. The rest of
        /// the sentence and the long key identify which pressure-stage rule failed.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
        {
            // The é characters in "één" depend on the UTF-8 meta tag for correct rendering in the
            // page.
            return new Messages.Contracts.DitaText(
                "Ongeldige druktrap: het stromingstraject strekt zich uit over meer dan één druktrap.",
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
        <p class=""p"">{ "Ongeldige druktrap: het stromingstraject strekt zich uit over meer dan één druktrap." }</p>
    </div>
  </body>
</html>",
                "UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe");
        }

        /// <summary>
        /// Flags a pressure regulating unit placed within a circulation line. Summary and page are
        /// identical literals.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
        {
            // Like the other constant messages, this one has no holes in the page paragraph, only
            // a plain string expression.
            return new Messages.Contracts.DitaText(
                "Ongeldige druktrap: een drukregeleenheid mag geen deel uitmaken van een circulatieleiding.",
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
        <p class=""p"">{ "Ongeldige druktrap: een drukregeleenheid mag geen deel uitmaken van een circulatieleiding." }</p>
    </div>
  </body>
</html>",
                "UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein");
        }

        /// <summary>
        /// Argument order matters: mischerTemperatur fills the parenthesised ignored value and
        /// vorlaufTemperatur the value the calculation continues with. Exchanging them would report
        /// the opposite.
        /// </summary>
        public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(
            string mischerTemperatur,
            string vorlaufTemperatur)
        {
            // With "60 °C" and "70 °C", both texts read "...in de mixer (60 °C) wordt genegeerd
            // ... met de inkomende temperatuur van 70 °C."
            return new Messages.Contracts.DitaText(
                $"De aanvoertemperatuur die is ingevoerd in de mixer ({ mischerTemperatur }) wordt genegeerd voor een omloopcircuit. De berekening gaat verder met de inkomende temperatuur van { vorlaufTemperatur }.",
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
        <p class=""p"">{ $"De aanvoertemperatuur die is ingevoerd in de mixer ({ mischerTemperatur }) wordt genegeerd voor een omloopcircuit. De berekening gaat verder met de inkomende temperatuur van { vorlaufTemperatur }." }</p>
    </div>
  </body>
</html>",
                "UmlenkschaltungVorlauftemperaturWirdIgnoriert");
        }

        /// <summary>
        /// Names a label property and the label view model it belongs to, each in single quotes,
        /// and asks for the label template to be updated.
        /// </summary>
        public static DitaText UnbekanntesBeschriftungsProperty(
            string propertyName,
            string beschriftungsViewModel)
        {
            // The property name comes first in the sentence and the view model second. A null in
            // either produces an empty '' pair without raising an error.
            return new Messages.Contracts.DitaText(
                $"Labelfunctie '{ propertyName }' van '{ beschriftungsViewModel }' is niet langer beschikbaar. Werk de labelsjabloon bij.",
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
        <p class=""p"">{ $"Labelfunctie '{ propertyName }' van '{ beschriftungsViewModel }' is niet langer beschikbaar. Werk de labelsjabloon bij." }</p>
    </div>
  </body>
</html>",
                "UnbekanntesBeschriftungsProperty");
        }

        /// <summary>
        /// The symbol is appended unquoted after the colon. An empty or null symbol leaves the
        /// summary ending in "tekeningcomponent: " with nothing after it.
        /// </summary>
        public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
        {
            // The body repeats the summary, so the symbol appears in both places.
            return new Messages.Contracts.DitaText(
                $"Onbekende tekeningcomponent: { Symbol }",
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
        <p class=""p"">{ $"Onbekende tekeningcomponent: { Symbol }" }</p>
    </div>
  </body>
</html>",
                "UnbekanntesZeichnungsBauteil");
        }

        /// <summary>
        /// The summary includes a bracketed standard reference. The page adds only the instruction
        /// to install a vent pipe.
        /// </summary>
        public static DitaText UnbeluefteteFallleitung()
        {
            // The summary begins with the English word "Downpipe" while the page uses the Dutch
            // "standleiding"; both are emitted exactly as written.
            return new Messages.Contracts.DitaText(
                "Downpipe heeft geen ventilatie [DIN 1986-100 | Paragraaf 6.5.1]",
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
        <p class=""p"">{ "Voeg een ontluchtingspijp toe voor de standleiding." }</p>
    </div>
  </body>
</html>",
                "UnbeluefteteFallleitung");
        }

        /// <summary>
        /// The most general connection error in this set. It has no arguments and identical summary
        /// and body.
        /// </summary>
        public static DitaText UngueltigeBauteilverbindung()
        {
            // Carries no detail about which components are involved, so locating the fault is up
            // to the caller or the user.
            return new Messages.Contracts.DitaText(
                "Ongeldige componentverbinding.",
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
        <p class=""p"">{ "Ongeldige componentverbinding." }</p>
    </div>
  </body>
</html>",
                "UngueltigeBauteilverbindung");
        }

        /// <summary>
        /// The summary has no closing period, unlike most summaries here; the page asks the user to
        /// check the path and the ventilation or coupling type.
        /// </summary>
        public static DitaText UngueltigeLueftungsTeilstrecke()
        {
            // The text is constant, so callers get the same result on every call.
            return new Messages.Contracts.DitaText(
                "Ontoelaatbare koppeling van ventilatiesecties in het ventilatiestroompad",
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
        <p class=""p"">{ "Controleer het stromingstraject en het type ventilatie of koppeling." }</p>
    </div>
  </body>
</html>",
                "UngueltigeLueftungsTeilstrecke");
        }

        /// <summary>
        /// FT and SW are used as they stand in the Dutch text. The summary ends with a bracketed
        /// standard reference that the page replaces with a check instruction.
        /// </summary>
        public static DitaText UngueltigerLueftungsZusammenschluss()
        {
            // The page sentence reuses the summary wording without the reference and adds
            // "Controleer de leidingen."
            return new Messages.Contracts.DitaText(
                "Combinatie van FT- en SW-ventilatieleidingen [DIN 1986-100 | Paragraaf 6.5.4]",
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
        <p class=""p"">{ "Combinatie van FT- en SW-ventilatieleidingen. Controleer de leidingen." }</p>
    </div>
  </body>
</html>",
                "UngueltigerLueftungsZusammenschluss");
        }

        /// <summary>
        /// Project-level data error for a pipe segment. No segment identifier is passed, so the
        /// message cannot name it.
        /// </summary>
        public static DitaText UngueltigeRohrsegmentDaten()
        {
            // Summary and body are the same literal sentence.
            return new Messages.Contracts.DitaText(
                "Het project bevat ongeldige gegevens voor een leidingsegment.",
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
        <p class=""p"">{ "Het project bevat ongeldige gegevens voor een leidingsegment." }</p>
    </div>
  </body>
</html>",
                "UngueltigeRohrsegmentDaten");
        }

        /// <summary>
        /// The summary says a circulation line could not be recognised; the page only asks the user
        /// to check the network.
        /// </summary>
        public static DitaText UngueltigerZirkulationskreis()
        {
            // No arguments, so the result does not vary between calls.
            return new Messages.Contracts.DitaText(
                "Circulatieleiding kon niet worden herkend.",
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
        <p class=""p"">{ "Controleer het netwerk." }</p>
    </div>
  </body>
</html>",
                "UngueltigerZirkulationskreis");
        }

        /// <summary>
        /// States the rule that a subnetwork behind a ring line must be self-contained. Summary and
        /// body are identical.
        /// </summary>
        public static DitaText UngueltigeTeilstreckeHinterRing()
        {
            // Both strings are fixed literals; only the key distinguishes this from the other
            // ring- and section-related messages.
            return new Messages.Contracts.DitaText(
                "Het subnetwerk achter een ringleiding moet op zichzelf staan.",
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
        <p class=""p"">{ "Het subnetwerk achter een ringleiding moet op zichzelf staan." }</p>
    </div>
  </body>
</html>",
                "UngueltigeTeilstreckeHinterRing");
        }

        /// <summary>
        /// The handle is inserted in single quotes into the summary only. The page gives a fixed
        /// instruction to delete and redraw, so it does not show the handle.
        /// </summary>
        public static DitaText UngueltigeXDaten(string handle)
        {
            // With handle "2F1A", the summary reads "Het project met het handvat: '2F1A' bevat
            // ongeldige uitgebreide objectgegevens (XData)."
            return new Messages.Contracts.DitaText(
                $"Het project met het handvat: '{ handle }' bevat ongeldige uitgebreide objectgegevens (XData).",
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
        <p class=""p"">{ $"Het weergegeven project moet worden verwijderd en opnieuw worden getekend." }</p>
    </div>
  </body>
</html>",
                "UngueltigeXDaten");
        }

        /// <summary>
        /// Three values fill the summary in order: component, consumer flow temperature, then
        /// generator flow temperature. Passing them in another order misattributes the values; the
        /// page is a fixed instruction.
        /// </summary>
        public static DitaText UngültigeVorlauftemperatur(
            string bauteil,
            string VerbraucherVorlaufTemperatur,
            string ThermischerErzeugerVorlaufTemperatur)
        {
            // With "HK1", "55 °C" and "70 °C", the summary reads "...bij de warmteverbruiker (HK1,
            // 55 °C) komt niet overeen met de vertrektemperatuur van de warmte-opwekking (70 °C)."
            return new Messages.Contracts.DitaText(
                $"De vertrektemperatuur bij de warmteverbruiker ({ bauteil }, { VerbraucherVorlaufTemperatur }) komt niet overeen met de vertrektemperatuur van de warmte-opwekking ({ ThermischerErzeugerVorlaufTemperatur }).",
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
        <p class=""p"">{ $"Pas de aanvoertemperatuur bij de warmteverbruiker aan." }</p>
    </div>
  </body>
</html>",
                "UngültigeVorlauftemperatur");
        }

        /// <summary>
        /// The summary states that the feed line to the expansion vessel must not contain a
        /// shut-off valve. The page adds that this applies especially to vessels assigned to a
        /// thermal generator.
        /// </summary>
        public static DitaText UnnötigesRohrnetzMag()
        {
            // The page text uses the abbreviation MAG's as it stands; both strings are constant
            // literals.
            return new Messages.Contracts.DitaText(
                "De aanvoerleiding naar het membraanexpansievat mag geen afsluiter bevatten.",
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
        <p class=""p"">{ "Dit geldt in het bijzonder voor MAG's die zijn toegewezen aan een thermische generator." }</p>
    </div>
  </body>
</html>",
                "UnnötigesRohrnetzMag");
        }

        /// <summary>
        /// Four values arrive in two pairs, each a flow path label followed by its flow pressure.
        /// The first pair is reported before the second in both texts.
        /// </summary>
        public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(
            string erster_Fliessweg,
            string Fliessdruck_erster_Fliessweg,
            string Entnahmefliessweg,
            string Fliessdruck)
        {
            // With "FW1", "2,1 bar", "FW4" and "1,8 bar", both texts read "...Stromingstraject
            // FW1: 2,1 bar. Stromingstraject FW4: 1,8 bar."
            return new Messages.Contracts.DitaText(
                $"Verschillende stroomdrukken voor dezelfde verbruiker. Stromingstraject { erster_Fliessweg }: { Fliessdruck_erster_Fliessweg }. Stromingstraject { Entnahmefliessweg }: { Fliessdruck }.",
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
        <p class=""p"">{ $"Verschillende stroomdrukken voor dezelfde verbruiker. Stromingstraject { erster_Fliessweg }: { Fliessdruck_erster_Fliessweg }. Stromingstraject { Entnahmefliessweg }: { Fliessdruck }." }</p>
    </div>
  </body>
</html>",
                "UnterschiedlicherFliessdruckFuerDenselbenVerbraucher");
        }

        /// <summary>
        /// Nearly identical to the next method; only "bewerkte" versus "getekende" and the key
        /// separate an edited deflection from a drawn one inside an inliner section.
        /// </summary>
        public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
        {
            // Summary and body hold the same sentence, so the page adds no further guidance.
            return new Messages.Contracts.DitaText(
                "Ontoelaatbare bewerkte doorbuiging binnen een inliner-sectie.",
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
        <p class=""p"">{ "Ontoelaatbare bewerkte doorbuiging binnen een inliner-sectie." }</p>
    </div>
  </body>
</html>",
                "UnzulaessigeEditierteUmlenkungImInliner");
        }

        /// <summary>
        /// The drawn-deflection counterpart of the previous message. Its distinct key is what lets
        /// consumers tell the two cases apart.
        /// </summary>
        public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
        {
            // Like its counterpart, this takes no arguments, so every call yields identical text.
            return new Messages.Contracts.DitaText(
                "Ontoelaatbaar getekende doorbuiging binnen een inliner-sectie.",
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
        <p class=""p"">{ "Ontoelaatbaar getekende doorbuiging binnen een inliner-sectie." }</p>
    </div>
  </body>
</html>",
                "UnzulaessigeGezeichneteUmlenkungImInliner");
        }
    }
}
