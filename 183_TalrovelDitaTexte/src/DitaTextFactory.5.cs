/*
 * Builds ready-made user messages as DitaText objects, with one static factory method per message.
 * Each method returns a Dutch plain-text sentence together with a small HTML page that wraps one
 * sentence in a single paragraph. Every method follows the same path: it interpolates its string
 * arguments into a content string, sometimes also fixes a solution string, and then passes the
 * content, the HTML page and its own method name (taken by nameof) to the DitaText constructor.
 * Where a solution exists, the HTML paragraph shows the solution instead of the content, so the
 * two outputs then carry different text. The methods share no state and can be called in any
 * order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Contains methods to create dynamic dita texts.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Puts the component name into the sentence inside single quotes. There is no solution
        /// text, so the HTML paragraph repeats exactly the content passed as the first argument. A
        /// null name interpolates as an empty string and leaves empty quotes.
        /// </summary>
        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
        {
            string content = $"Het drukverlies kan niet worden berekend voor de component '{Bauteil}'.";

            // The verbatim interpolated template doubles the CSS braces so that they come out as
            // literal single braces, and the paragraph placeholder is its only hole. The newline
            // after the opening quote becomes part of the HTML string. nameof supplies the method
            // name as the third argument, so renaming the method changes that value.
            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(DruckverlustFuerBauteilKannNichtBerechnetWerden));
        }

        /// <summary>
        /// Takes the actual and the maximum pressure loss as already formatted strings, so units
        /// and rounding come from the caller. For example, "120 mbar" and "100 mbar" land verbatim
        /// in the content sentence.
        /// </summary>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        {
            string content = $"Het drukverlies {druckverlustRueckFlussVerhinderer} voor de geselecteerde keerklep overschrijdt het maximale drukverlies van {maximalerDruckverlust}.";
            // The solution has no placeholders, so it is the same on every call. The HTML
            // paragraph shows this solution rather than the content, so the HTML output never
            // contains the two pressure figures.
            string solution = $"Selecteer een ander product.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(DruckZuGrossFuerRueckflussVerhinderer));
        }

        /// <summary>
        /// Any text is accepted as the section count and inserted unchanged. Content feeds both the
        /// plain-text argument and the HTML paragraph.
        /// </summary>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        {
            string content = $"De '{splitTeilstreckenAnzahl} secties zijn gemaakt door te splitsen na het omschakelen van verticaal/horizontaal.";
            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(DurchSplitErzeugteTeilstrecken));
        }

        /// <summary>
        /// Takes no arguments, so every call yields identical output. The HTML shows the
        /// explanatory solution about thermostatic valves with flow control, while the shorter rule
        /// sentence goes only into the first argument.
        /// </summary>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        {
            string content = "Dynamische afsluiters mogen niet in serie worden geschakeld.";
            string solution = "Voor een thermostatische afsluiter met volumestroomregeling mag geen volumestroom- of drukverschilregelaar worden geïnstalleerd. De afsluiters beïnvloeden elkaar.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(DynamischeVentileDuerfenNichtInReiheGeschaltetWerden));
        }

        /// <summary>
        /// Both values are interpolated back to back with a single space between them, so inputs
        /// such as "DU 2" and "DN 50" read as one phrase at the end of the sentence. The HTML shows
        /// the fixed solution and not these values.
        /// </summary>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        {
            string content = $"Er is geen pijp beschikbaar waarvan de nominale diameter groter is dan of gelijk is aan de nominale diameter die vereist is voor de aansluiting {duWert} {mindestNennweite}.";
            string solution = $"Controleer de opgegeven aansluitwaarde of selecteer pijpseries in de opties die de vereiste nominale diameter (of groter) bevatten.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(EALmitFestemDuNichtKorrektDimensioniert));
        }

        /// <summary>
        /// Has no parameters and no solution, so the content is the only text and appears in both
        /// outputs.
        /// </summary>
        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        {
            string content = "Een drukregeleenheid mag slechts door één druktrap worden gevoed.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden));
        }

        /// <summary>
        /// Same shape as the pressure-regulation message: a fixed sentence is used both as plain
        /// text and as the HTML paragraph.
        /// </summary>
        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        {
            string content = "Een PWH-sectie mag geen circulatiepomp bevatten.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten));
        }

        /// <summary>
        /// A fixed rule sentence with nothing to interpolate, so two calls produce the same three
        /// constructor arguments.
        /// </summary>
        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        {
            string content = "Een circulatieleiding mag geen drukregelende componenten bevatten.";
            
            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten));
        }

        /// <summary>
        /// Fixed text used in both outputs. The accented characters sit in HTML whose meta tag
        /// declares the page as UTF-8.
        /// </summary>
        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        {
            string content = "Een éénkamerverdeler mag niet tegelijkertijd op twee verschillende media worden aangesloten.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EinkammernVerteilerHatKeinEindeutigesMedium));
        }

        /// <summary>
        /// The content states the bypass rule and the solution asks the user to check the intended
        /// use. Only the solution reaches the HTML, so a reader of the HTML alone sees the advice
        /// without the rule.
        /// </summary>
        public static DitaText EinspritzventilAusserhalbVonBypass()
        {
            string content = "Een injectieklep mag alleen worden gebruikt in combinatie met een bypasscircuit.";
            string solution = "Controleer het beoogde gebruik en de installatiesituatie.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(EinspritzventilAusserhalbVonBypass));
        }

        /// <summary>
        /// The content already holds both the finding and the requested action, so there is no
        /// separate solution and the same sentence is used in both outputs.
        /// </summary>
        public static DitaText EinspritzventilFehltInBypass()
        {
            string content = "Er is een bypasscircuit herkend. Voeg een injectieklep toe.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EinspritzventilFehltInBypass));
        }

        /// <summary>
        /// The connection nominal width is interpolated verbatim into the content. The HTML shows
        /// only the fixed solution, so the width reaches just the first DitaText argument.
        /// </summary>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        {
            string content = $"Er is geen pijp beschikbaar waarvan de nominale diameter groter is dan of gelijk is aan de aansluiting nominale diameter {anschlussNennweite}.";
            string solution = $"Selecteer in de opties pijpenseries met de nominale aansluitdiameter (of groter) van de aangesloten drainageobjecten.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(EinzelanschlussLeitungNichtKorrektDimensioniert));
        }

        /// <summary>
        /// The pump count arrives as text and is shown in parentheses after "gevonden:"; for
        /// example, 2 gives "(gevonden: 2)". As in every method with a solution, that number
        /// appears only in the content, while the HTML gets the fixed advice to remove pumps.
        /// </summary>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {
            string content = $"Een circulatieleiding mag slechts één pomp bevatten (gevonden: {Anzahl_Pumpen}).";
            string solution = "Verwijder de extra ingevoegde pompen.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(EinZirkulationskreisDarfNurEinePumpeEnthalten));
        }

        /// <summary>
        /// Uses the same solution as the single-pump message. The content extends that sentence
        /// with a note that the transfer station already contains a pump.
        /// </summary>
        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {
            string content = $"Een circulatieleiding mag slechts één pomp bevatten (gevonden: {Anzahl_Pumpen}). Houd er rekening mee dat het platte overdrachtstation al een pomp bevat.";
            string solution = "Verwijder de extra ingevoegde pompen.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe));
        }

        /// <summary>
        /// Four text values fill the content in this order: the comfort class reached now, the
        /// class that would be possible, the flow that class needs, and the current flow. All four
        /// parameters are strings, so swapped arguments still compile and silently produce a
        /// misleading sentence.
        /// </summary>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom)
        {
            string content = $"De maximale onttrekkingsvolumestroom maakt de comfortklasse {aktuellekomfortklasse} mogelijk. De comfortklasse {ausstosszeitkomfortklasse} is mogelijk met een onttrekkingsvolumestroom van {ausstosszeitkomfortklassenvolumenstrom} (momenteel: {aktuellervolumenstrom}).";
            // The solution embeds raw list markup with CRLF line breaks and leading spaces. It is
            // placed unescaped into the template's paragraph, so the list becomes page markup
            // rather than visible tags.
            string solution = $"       Verhoog de afzuighoeveelheid met:       <ul>\r\n  <li>Het berekeningsdebiet te verhogen</li>\r\n  <li>De beschikbare afvoerdruk te verhogen</li>\r\n</ul>";
                 
            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(EntnahmeKleinerAlsMöglicheKomfortklassen));
        }

        /// <summary>
        /// optionaleDetails is appended right after the final period with no separator, so a caller
        /// that wants a space must include it. An empty string or null leaves just the fixed
        /// sentence.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
            string content = $"De berekening wordt opnieuw berekend omdat het formaat van het opgeslagen resultaat is gewijzigd.{optionaleDetails}";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(ErgebnisKonnteNichtGeladenWerden));
        }

        /// <summary>
        /// The caller's error text is appended after a colon and a space. Because the content feeds
        /// both outputs, that text also lands inside the HTML paragraph exactly as given.
        /// </summary>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            string content = $"Eerste stromingstraject niet dimensioneerbaar: {Fehlermeldung}";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(ErsterFliesswegNichtDimensionierbar));
        }

        /// <summary>
        /// The HTML shows the longer solution, which asks the user to enter the output for every
        /// producer in the group. The content carries only the short requirement.
        /// </summary>
        public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
        {
            string content = " De output van elke generator moet worden gespecificeerd.";
            string solution = "De uitvoer van elke producent moet worden opgegeven. Voer de uitvoer in voor alle producenten in de groep.";
            
            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeAbgabeleistungenFehlen));
        }
        
        /// <summary>
        /// The content states the rule once. The solution repeats it with a different word for
        /// producer and adds the instruction to use one fluid, and only the solution reaches the
        /// HTML.
        /// </summary>
        public static DitaText ErzeugergruppeFluideUnterschiedlich()
        {
            string content = "De producenten mogen geen verschillende vloeistoffen hebben.";
            string solution = "De generatoren mogen geen verschillende vloeistoffen hebben. Geef dezelfde vloeistof op voor de producenten.";
            
            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeFluideUnterschiedlich));
        }

        /// <summary>
        /// Has no parameters and no solution. The sentence naming hydraulic separator, storage tank
        /// and heat exchanger appears in both outputs.
        /// </summary>
        public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        {
            string content = "Er is geen hydraulische afscheider, voorraadvat of warmtewisselaar tussen de producentengroep en de consument.";
            
            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeHydraulischeTrennungFehlt));
        }

        /// <summary>
        /// Both power values are passed as ready strings and put in parentheses. For example, "12
        /// kW" and "15 kW" read as generation (12 kW) against largest consumer (15 kW). No
        /// comparison of the values happens here.
        /// </summary>
        public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            string content = $"Het vermogen van de warmte-opwekking ({erzeugerLeistungInkW}) is niet voldoende om de grootste verbruiker ({verbraucherLeistungInkW}) te voeden.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeQAbgabeZuKlein));
        }

        /// <summary>
        /// Takes the same two arguments in the same layout as the single-generation message, but
        /// the sentence speaks of the whole producer group. Nothing in this method compares the
        /// values.
        /// </summary>
        public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            string content = $"Het vermogen van de producentengroep ({erzeugerLeistungInkW}) is niet voldoende om de grootste verbruiker ({verbraucherLeistungInkW}) te bevoorraden.";
            
            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeSummeQAbgabeZuKlein));
        }

        /// <summary>
        /// The solution repeats the content sentence and adds a check of flow temperatures at
        /// mixers and generators. The HTML shows this longer text.
        /// </summary>
        public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        {
            string content = "De vertrektemperaturen binnen een hydraulische sectie moeten identiek zijn.";
            string solution = "De vertrektemperaturen binnen een hydraulische sectie moeten identiek zijn. Controleer de aanvoertemperaturen bij mixers en generatoren.";

            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeVorlauftemperaturenUnterschiedlich));
        }

        /// <summary>
        /// Written as an interpolated string without placeholders, so the $ changes nothing and the
        /// text is constant. It goes to both outputs.
        /// </summary>
        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {
            string content = $"Er kan geen hydraulisch circuit worden gevormd, omdat de retourstroom niet begint bij een stromingssectie van dezelfde warmte- of koelgenerator.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// A constant sentence about the cold-water circulation, used for the plain text and the
        /// HTML alike.
        /// </summary>
        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            string content = $"Er is geen koudwaterstroomtraject van dezelfde koudwaterkoeler aangesloten op deze koudwatercirculatie.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// Constant text used in both outputs. It says the circulation path must start at a low
        /// connection, and that is all the HTML shows.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            string content = $"Het circulatiestroomtraject moet beginnen met een laagaansluiting.";

            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// Three names fill the content in order: the component, its connection, and the pipe or
        /// component connection that could not be matched. The HTML instead gets the solution, with
        /// its raw list of two checks: pipe order and the component's product order.
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string Bauteil, string Anschluss, string RohrOderBauteilAnschlussName)
        {
            string content = $"Voor de component {Bauteil} met een aansluiting {Anschluss} kan geen aansluiting op {RohrOderBauteilAnschlussName} worden bepaald.";
            string solution = $"Controleer    <ul>\r\n  <li>de leidingvolgorde</li>\r\n  <li>de productvolgorde van de component</li>\r\n</ul>";
                        
            return new DitaText(content,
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
        <p class=""p"">{solution}</p>
    </div>
  </body>
</html>", nameof(EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden));
        }

        /// <summary>
        /// A fixed cold-water message that mirrors the hot-water method below. The two differ only
        /// in naming the cold-water section and cooler versus the hot-water part and boiler.
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {
            string content = "Er kan geen circulatieleiding worden gemaakt, omdat de circulatie niet begint bij een koudwatersectie van dezelfde koudwaterkoeler.";
            
            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EsKannKeinKaltwasserZirkulationsKreisGebildetWerden));
        }

        /// <summary>
        /// The fixed hot-water counterpart, whose content serves as both the plain text and the
        /// HTML paragraph.
        /// </summary>
        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {
            string content = "Er kan geen circulatieleiding worden gemaakt, omdat de circulatie niet begint bij een warmwaterdeel van dezelfde boiler.";
            
            return new DitaText(content,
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
        <p class=""p"">{content}</p>
    </div>
  </body>
</html>", nameof(EsKannKeinWarmwasserZirkulationsKreisGebildetWerden));
        }
    }
}
