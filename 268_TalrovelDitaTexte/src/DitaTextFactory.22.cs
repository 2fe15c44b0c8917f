/*
 * Builds Danish user-facing texts for a set of named conditions, each returned as a DitaText that
 * pairs a plain-text message with an HTML remedy page. Every method has the same shape. It
 * interpolates its string arguments into a message, then places that message, a fixed instruction
 * or a fixed checklist into an identical HTML page that links commonltr.css and sets the body
 * font. It then passes both strings and a key to the DitaText constructor. The methods share no
 * state and need no call order, and every parameter is a string, so any formatting of numbers and
 * units happens before the call.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and returns a newly constructed
    /// DitaText with newly built strings.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Takes the maximum and minimum fill pressures as already formatted text and inserts them
        /// unchanged, with no unit appended. For example, ("2,5", "1,0") gives a message that
        /// contains 2,5 and then 1,0 in that order.
        /// </summary>
        public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
        {
            // C# interpolation turns a null argument into an empty string, so a missing value
            // leaves a gap in the sentence instead of throwing.
            var Meldung = $"Det maksimale påfyldningstryk {maximalerFülldruckInBar} af MAG'en skal være større end det minimale påfyldningstryk {minimalerFülldruckInBar} skal være større end det minimale påfyldningstryk.";

            // In this verbatim interpolated string, doubled quotes become single quotes in the
            // HTML and doubled braces become the literal braces of the CSS rule. The text starts
            // with a line break because content begins right after the opening quote. The list
            // comes from a nested regular string, so its \r\n escapes become real line breaks;
            // typed directly into the verbatim string, they would stay as backslash characters.
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst følgende:<ul>\r\n  <li>Vælg et MAG-produkt med et større nominelt volumen</li>\r\n  <li>Kontrollér, om vandindholdet i systemet er blevet redigeret korrekt</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            // The key is a string literal equal to the method name, so renaming the method does
            // not change the key handed to DitaText; the same holds for every method below.
            return new DitaText(Meldung, Abhilfe, "HZ_MAG_paMaxkleinerpaMin");

        }

        /// <summary>
        /// Takes the maximum fill pressure, a pressure difference and the inlet pressure, all as
        /// text, and places them in that order in one sentence that ends with a bracketed tag.
        /// </summary>
        public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar)
        {
            // Each argument is inserted without added separators or units, so any spacing or unit
            // text must already be part of the strings passed in.
            var Meldung = $"Det maksimale påfyldningstryk {maximalerFülldruckInBar} af MAG'en bør {druckdifferenz} være større end indgangstrykket på {vordruckInBar}for at sikre en mere sikker vandforsyning. [Refleks]";

            // Unlike the previous method, this remedy uses none of the arguments. The paragraph
            // holds one fixed sentence, supplied as a constant string in the interpolation hole.
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tjek venligst, om der findes et MAG-produkt med en større nominel volumen."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Meldung, Abhilfe, "HZ_MAG_Reflex_Empfehlung");
        }
        /// <summary>
        /// Performs no comparison itself. The caller decides that the set primary return
        /// temperature is below the computed secondary one and passes both values already
        /// formatted.
        /// </summary>
        public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
        {
            var Meldung = $"Den indstillede primære returtemperatur på {festgelegteRücklaufTemperatur} må ikke være lavere end den beregnede sekundære returtemperatur på {errechneteSekundärRücklaufTemperatur}.";

            // The fixed remedy sentence has spaces before and after it inside the paragraph. HTML
            // rendering collapses this whitespace, so it does not show on the page.
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"     Juster venligst den primære returtemperatur i overensstemmelse hermed.   "}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "PrimaerRLtemperaturKleinerErrechneterRLtemperatur");
        }
        /// <summary>
        /// Builds the abort text for loading component properties around one threshold string,
        /// which is inserted unchanged in both the message and the remedy.
        /// </summary>
        public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
        {
            var Meldung = $"Afbryd Indlæs komponentens egenskaber, da der var mere end {maximale_erlaubte_Fehleranzahl} fejl.";

            // The remedy paragraph rebuilds the same interpolated sentence as the message instead
            // of reusing the Meldung variable. An edit to one copy must be repeated in the other
            // to keep the two texts matching; several methods below follow this pattern.
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Afbryd Indlæs komponentens egenskaber, da der var mere end {maximale_erlaubte_Fehleranzahl} fejl."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "AbbruchBauteilMerkmaleLaden");
        }
        /// <summary>
        /// Follows the same pattern as the component-property abort but for section properties. The
        /// error count appears in the message and again in the rebuilt remedy sentence.
        /// </summary>
        public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
        {
            var Meldung = $"Annullering af indlæsning af sektionsfunktioner, da der var mere end {FehlerAnzahl} fejl.";

            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Annullering af indlæsning af sektionsfunktioner, da der var mere end {FehlerAnzahl} fejl."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "AbbruchDesLadensVonTeilstreckenmerkmalen");
        }
        /// <summary>
        /// Takes no parameters, so the message is a constant. The remedy page inserts the Meldung
        /// variable itself, so message and remedy cannot diverge.
        /// </summary>
        public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
        {
            var Meldung = "Den indvendige diameter mangler for mindst én isoleringsskal i isoleringsrækken.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Meldung}</p>
    </div>
  </body>
</html>";
            return new DitaText(Meldung, Abhilfe, "BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers");
        }
        /// <summary>
        /// Wraps the component text in single quotes in both the message and the remedy. An empty
        /// argument leaves an empty pair of quotes.
        /// </summary>
        public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
        {
            var Meldung = $"Komponenten '{Bauteil}' er allerede inkluderet i netværket.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Komponenten '{Bauteil}' er allerede inkluderet i netværket."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "DasBauteilIstBereitsImNetzwerkEnthalten");
        }
        /// <summary>
        /// Appends the details directly after the colon with no separating space, so the caller's
        /// string must supply any spacing. An empty details value leaves the sentence ending in a
        /// colon.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGespeichertWerden(string details)
        {
            var Meldung = $"Der opstod en fejl under lagring af designresultaterne:{details}";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der opstod en fejl under lagring af designresultaterne:{details}"}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "ErgebnisKonnteNichtGespeichertWerden");
        }
        /// <summary>
        /// Combines a component label with an error text produced elsewhere. For example, ("P1",
        /// "too long") gives Fejl for komponenten 'P1': too long, and the remedy repeats that exact
        /// sentence.
        /// </summary>
        public static DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
        {
            var Meldung = $"Fejl for komponenten '{Bauteil}': {Fehlermeldung}";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fejl for komponenten '{Bauteil}': {Fehlermeldung}"}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "FehlerFuerBauteil");
        }
        /// <summary>
        /// Internal-error text for two sections of one component that share an id. The count 2 is
        /// written into the sentence and does not come from an argument.
        /// </summary>
        public static DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
        {
            var Meldung = $"Intern fejl: Komponent '{Bauteil}' har 2 sektioner med identisk ID '{Id}'. Mediet for de involverede komponenter skal sandsynligvis tilpasses.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intern fejl: Komponent '{Bauteil}' har 2 sektioner med identisk ID '{Id}'. Mediet for de involverede komponenter skal sandsynligvis tilpasses."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "Internal_BauteilHatZweiTeilstreckenMitIdentischerId");
        }
        /// <summary>
        /// Takes a component label and a section label, each placed in single quotes in both texts.
        /// </summary>
        public static DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            var Meldung = $"Intern fejl: Komponent '{Bauteil}' er ikke inkluderet i segmentet '{Teilstrecke}' er inkluderet.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intern fejl: Komponent '{Bauteil}' er ikke inkluderet i segmentet '{Teilstrecke}' er inkluderet."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "Internal_BauteilNichtInTeilstreckeEnthalten");
        }
        /// <summary>
        /// Takes the same two arguments as the previous method and builds its text the same way;
        /// only the wording and the key differ.
        /// </summary>
        public static DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            var Meldung = $"Intern fejl: Komponent '{Bauteil}' er ikke korrekt inkluderet i segmentet '{Teilstrecke}' er indeholdt.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intern fejl: Komponent '{Bauteil}' er ikke korrekt inkluderet i segmentet '{Teilstrecke}' er indeholdt."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "Internal_BauteilNichtKorrektInTeilstreckeEnthalten");
        }
        /// <summary>
        /// Takes three inputs: the duplicated id and the two section labels that share it. Each is
        /// inserted between single quotes, in that order.
        /// </summary>
        public static DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
        {
            var Meldung = $"Intern fejl: duplikat af sektions-ID '{Id}': Sektion '{Teilstrecke1}' har samme ID som segmentet '{Teilstrecke2}'.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intern fejl: duplikat af sektions-ID '{Id}': Sektion '{Teilstrecke1}' har samme ID som segmentet '{Teilstrecke2}'."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "Internal_DoppelteTeilstreckenId");
        }
        /// <summary>
        /// A parameterless internal error. As in the other constant messages, the remedy shows
        /// Meldung unchanged.
        /// </summary>
        public static DitaText Internal_MediumDerTeilstreckeNichtErkannt()
        {
            var Meldung = "Intern fejl: Sektionens medium genkendes ikke.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Meldung}</p>
    </div>
  </body>
</html>";
            return new DitaText(Meldung, Abhilfe, "Internal_MediumDerTeilstreckeNichtErkannt");
        }
        /// <summary>
        /// The $ prefix on this message has no holes to fill, so the result equals the plain
        /// literal.
        /// </summary>
        public static DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
        {
            var Meldung = $"Ubalanceret bortskaffelse af databasecontainer.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Meldung}</p>
    </div>
  </body>
</html>";
            return new DitaText(Meldung, Abhilfe, "Internal_UnbalancedDisposeOfDatabaseContainer");
        }
        /// <summary>
        /// The parameter is a string, so the caller converts the unrecognized value to text before
        /// the call. That text is shown in quotes in both the message and the remedy.
        /// </summary>
        public static DitaText Internal_UnknownEnumValue(string Value)
        {
            var Meldung = $"Ukendt enum-værdi i konverter, værdien er '{Value}'.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ukendt enum-værdi i konverter, værdien er '{Value}'."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "Internal_UnknownEnumValue");
        }
        /// <summary>
        /// Takes the name of a data record and the name of the property that has no value, and
        /// quotes both in the message and in the repeated remedy sentence.
        /// </summary>
        public static DitaText MissingDataMessage(string datensatz, string propertyName)
        {
            var Meldung = $"For datasættet '{datensatz}' er der ikke angivet nogen værdi for '{propertyName}' er angivet.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"For datasættet '{datensatz}' er der ikke angivet nogen værdi for '{propertyName}' er angivet."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "MissingDataMessage");
        }
        /// <summary>
        /// Constant message about section properties that cannot be carried over; the remedy page
        /// shows it unchanged through Meldung.
        /// </summary>
        public static DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
        {
            var Meldung = "Sektionens egenskaber kan ikke overføres, da kopieringsprocessen har ændret sektionens struktur.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Meldung}</p>
    </div>
  </body>
</html>";
            return new DitaText(Meldung, Abhilfe, "TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde");
        }
        /// <summary>
        /// Constant message with no arguments; the remedy reuses Meldung, so the two stay
        /// identical.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediums()
        {
            var Meldung = "Uautoriseret skift af medie inden for sektionen.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Meldung}</p>
    </div>
  </body>
</html>";
            return new DitaText(Meldung, Abhilfe, "UnzulaessigerWechselDesMediums");
        }
        /// <summary>
        /// Formats an import error from four strings. For example, ("Unknown key", "12", "X=1",
        /// "a.vdi") yields Fejl: Unknown key i linje[12]: X=1 i filen a.vdi. The line number
        /// arrives as text, so the caller sets its format. The line content is inserted unchanged
        /// into both the message and the remedy.
        /// </summary>
        public static DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
        {
            var Meldung = $"Fejl: {FehlerText} i linje[{ZeilenNummer}]: {ZeilenInhalt} i filen {Dateiname}.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fejl: {FehlerText} i linje[{ZeilenNummer}]: {ZeilenInhalt} i filen {Dateiname}."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "VdiImportFehler");
        }
        /// <summary>
        /// Quotes the file name in the message, and the remedy repeats the same sentence built from
        /// the same argument.
        /// </summary>
        public static DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
        {
            var Meldung = $"Den fil, der skal indlæses '{Dateiname}', der skal indlæses, findes ikke.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den fil, der skal indlæses '{Dateiname}', der skal indlæses, findes ikke."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "ZuLadendeDateiExistiertNicht");
        }
        /// <summary>
        /// Constant message with no arguments, passed into the remedy page through Meldung.
        /// </summary>
        public static DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
        {
            var Meldung = "Et CAD-dokument er nødvendigt for at transformere koordinaterne.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Meldung}</p>
    </div>
  </body>
</html>";
            return new DitaText(Meldung, Abhilfe, "ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt");
        }
        /// <summary>
        /// Failure case of the ejection-time check. The text appends s and h units itself, so
        /// callers pass bare numbers. For example, ("30", "4", "42") shows 30s after 4h of
        /// stagnation and a measured 42s in parentheses, followed by a bracketed standard
        /// reference.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
        {
            var Meldung = $"Den maksimale udstødningstid på {maximale_Ausstosszeit}s efter {maximale_Stagnationszeit}h stagnation blev overskredet (udstødningstid: {Austosszeit}s). [DIN 1988-200 | afsnit 3.6]";

            // The remedy is a fixed four-item checklist that does not depend on the arguments. The
            // spaces before the list are collapsed when the page is rendered.
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Kontroller venligst     <ul>\r\n  <li>de omgivende temperaturer</li>\r\n  <li>sektionernes stagnationsvolumen med hensyn til dimension og længde</li>\r\n  <li>rørføringen med tvungen gennemstrømning (PWH-cirkulation eller PWC-skylleteknologi)</li>\r\n  <li>forbrugerens tekniske data</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText(Meldung, Abhilfe, "AusstosszeitUeberschreitetGrenzwert");
        }
        /// <summary>
        /// Success counterpart that takes only the two limits. Its key is the failure key plus
        /// _Success, so the two outcomes can be told apart by key.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
        {
            var Meldung = $"Den maksimale udstødningstid på {maximale_Ausstosszeit}s efter {maximale_Stagnationszeit}h stagnation er overholdt for alle relevante PWC- og PWH-strømningsveje. [DIN EN 806-2 | afsnit 3.6]";

            // The remedy rebuilds the message sentence without the bracketed standard reference at
            // its end, so the two strings differ only by that suffix.
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den maksimale udstødningstid på {maximale_Ausstosszeit}s efter {maximale_Stagnationszeit}h stagnation er overholdt for alle relevante PWC- og PWH-strømningsveje."}</p>
    </div>
  </body>
</html>";

            return new DitaText(Meldung, Abhilfe, "AusstosszeitUeberschreitetGrenzwert_Success");
        }
        /// <summary>
        /// Places the quoted component label at the start of the sentence; the remedy repeats that
        /// sentence word for word.
        /// </summary>
        public static DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
        {
            var Meldung = $"'{Bauteil}' er indeholdt i mere end én skyllevej.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' er indeholdt i mere end én skyllevej."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "AVentilInMehrAlsEinemSpuelFliessweg");
        }
        /// <summary>
        /// This method and the next one build the same message and the same remedy text and differ
        /// only in their keys.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
        {
            var Meldung = "Ringens udløb er ikke forbundet til rørnettet.";
            // The remedy paragraph is a fixed instruction that differs from the message, not a
            // copy of it, and it does not use Meldung.
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tilslut venligst flowdelerens eller ringens T-stykkes udløb til rørnettet."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "BitteSchliessenSieDenAbgangDesStroemungsteilersAn");
        }
        public static DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
        {
            var Meldung = "Ringens udløb er ikke forbundet til rørnettet.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tilslut venligst flowdelerens eller ringens T-stykkes udløb til rørnettet."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "BitteSchliessenSieDenAusgangDesStroemungsteilersAn");
        }
        /// <summary>
        /// Inlet counterpart of the two outlet methods above. Its remedy names the T-piece, while
        /// the next method's remedy does not.
        /// </summary>
        public static DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
        {
            var Meldung = "Ringens indløb er ikke forbundet med rørnettet.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tilslut venligst flowdelerens eller ringens T-stykkes indløb til rørnettet."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "BitteSchliessenSieDenEingangDesStroemungsteilersAn");
        }
        /// <summary>
        /// Builds a second inlet text whose message and remedy wording differ slightly from the
        /// previous method. The key keeps the two cases separate.
        /// </summary>
        public static DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
        {
            var Meldung = "Ringens indgang er ikke forbundet til rørnettet.";
            var Abhilfe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tilslut venligst flowdelerens eller ringens indløb til rørnettet."}</p>
    </div>
  </body>
</html>"; return new DitaText(Meldung, Abhilfe, "BitteSchliessenSieDenZugangDesStroemungsteilersAn");
        }
    }
}
