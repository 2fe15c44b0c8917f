/*
 * Builds Danish user messages for plumbing and drainage design checks, each as a DitaText made of
 * a one-line plain text, a complete HTML page and a key string. Every method takes the same path:
 * it words the plain text, often with caller-supplied names or values inserted by string.Format,
 * then puts a paragraph into one fixed HTML template through that template's single {0}
 * placeholder, and hands the three pieces to the DitaText constructor. The methods keep no shared
 * state and may be called in any order; each call returns a new object. In some methods the HTML
 * paragraph repeats the plain text, while in others it carries a separate explanation or remedy.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory {
        /// <returns>'Den forsyningsledning, der går til [Bauteil], må ikke indeholde komponenter af typen 'X'.'
        /// Dette gælder især for MAG'er, der er tildelt en termogenerator.'</returns>
        public static DitaText AbsperrungVorMag(string bauteilName) {
            // The plain text puts bauteilName between single quotes, but the HTML paragraph is a
            // fixed sentence: string.Format ignores arguments that no placeholder refers to, so
            // the name never reaches the page. The doubled braces in the style block are escapes
            // that make string.Format emit literal CSS braces; a single brace there would throw a
            // FormatException at run time.
            return new DitaText(
                string.Format("Forsyningsledningen til en membranekspansionsbeholder må ikke indeholde komponenter af typen '{0}' må ikke medtages.", bauteilName),
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Dette gælder især for MAG'er, der er tildelt en termisk generator.", bauteilName)),
                "AbsperrungVorMag");
        }

        /// <returns>'Den forsyningsledning, der går til [sikkerhedsventil], må ikke indeholde komponenter af typen 'X'.'</returns>
        public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName) {
            // Here the HTML paragraph repeats the plain-text sentence word for word, so a wording
            // change has to be made in both literals to keep the two outputs the same. With
            // bauteilName "X", both end in "af typen 'X' må ikke være inkluderet."
            return new DitaText(
                string.Format("Tilførselsledningen til en sikkerhedsventil må ikke indeholde komponenter af typen '{0}' må ikke være inkluderet.", bauteilName),
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Tilførselsledningen til en sikkerhedsventil må ikke indeholde komponenter af typen '{0}' må ikke være inkluderet.", bauteilName)),
                "AbsperrungVorSicherheitsVentil");
        }

        /// <summary>
        /// Faktor is an already formatted string, not a number, so the caller decides rounding and
        /// the decimal separator; the method only places it inside parentheses before a percent
        /// sign.
        /// </summary>
        public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor) {
            // Passing "80" yields "... mindre end 100 % (80%)." in both the plain text and the
            // HTML paragraph; a null Faktor formats as empty and gives "(%)".
            return new DitaText(
                string.Format("Den værdi, som volumenstrømmene for de enkelte anvendelsestyper lægges sammen med, er mindre end 100 % ({0}%).", Faktor), 
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Den værdi, som volumenstrømmene for de enkelte anvendelsestyper lægges sammen med, er mindre end 100 % ({0}%).", Faktor)),
                "AbwasserFaktorGleichzeitigkeitKleiner100");
        }

        /// <summary>
        /// Parameterless, so the message is the same on every call and only the returned objects
        /// are new.
        /// </summary>
        public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden() {
            // Holding the sentence once in text keeps the plain and HTML versions identical; the
            // template's {0} receives it unchanged.
            var text = "Alle flowveje, der kommer ind i en trykreguleringsenhed, skal forsynes af den samme startkomponent.";
            // The third argument is the method name written as a literal rather than with nameof,
            // so renaming the method does not change the key passed to DitaText.
            return new DitaText(
                text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");
        }

        /// <returns>Forældet symbol for varmeflade. Slet venligst symbolet og indsæt det igen manuelt.</returns>
        public static DitaText AltesHeizflaechenSymbol() {
            // Single-sentence pattern: the message in text is both the plain text and the only
            // paragraph of the HTML page.
            var text = "Forældet symbol for varmeflade. Slet venligst symbolet og indsæt det igen manuelt.";
            // The template's head links commonltr.css by a relative path, so the page's styling
            // depends on where the HTML is shown from; the inline style sets Segoe UI at 10pt with
            // a sans-serif fallback.
            return new DitaText(
               text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "AltesHeizflaechenSymbol");
        }

        /// <summary>
        /// Reports that the first connection must not be joined to the second; the argument order
        /// matters because the two names fill {0} and {1} in that order.
        /// </summary>
        public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2) {
            // With Anschluss1 "A" and Anschluss2 "B", the text reads "A må ikke være forbundet til
            // B være tilsluttet."; a null for either one formats as empty.
            var text = string.Format("{0} må ikke være forbundet til {1} være tilsluttet.", Anschluss1, Anschluss2);
            // No HTML encoding is applied, so the names enter the paragraph exactly as passed,
            // including any angle brackets or ampersands.
            return new DitaText(
                text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");
        }

        /// <returns>'Den individuelle forsyningsledning til type S-vægbrandhanen er længere end 10 x DN [DIN 1988-600 | Figur A.3]
        ///         . For at undgå stillestående vand skal dette rør afkortes ved at ændre designet af drikkevandsinstallationen ("sløjfe" stigrøret/fordelingsrøret i overensstemmelse med DIN 1988-600, fig. A.3)."</returns> 
        public static DitaText AnschlussleitungsLaengeHydrantS() {
            // Only the first sentence of the message goes into the plain text; the second, longer
            // sentence appears only in the HTML page.
            var text = "Den individuelle forsyningsledning til type S-vægbrandhanen er længere end 10 x DN [DIN 1988-600 | Figur A.3]";
            // The padding spaces around the HTML sentence collapse when the paragraph is rendered,
            // so they do not change the displayed text; the escaped quotes produce literal double
            // quotes inside the sentence.
            return new DitaText(
                text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "        For at undgå stillestående vand skal dette rør afkortes ved at ændre designet af drikkevandsinstallationen (\"sløjfe\" stigrøret/fordelingsrøret i overensstemmelse med DIN 1988-600, fig. A.3).    "),
                "AnschlussleitungsLaengeHydrantS");
        }

        /// <summary>
        /// apparat names the device and appears only in the plain text, quoted inside parentheses;
        /// the HTML gives the reason in a fixed sentence that ignores the argument.
        /// </summary>
        public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat) {
            // The verbatim template here opens right after the parenthesis, yet the result matches
            // the other methods: the string still starts with a line break before <html>.
            return new DitaText(
                string.Format("Uautoriseret enhed i cirkulationsrør ('{0}').", apparat), 
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Apparater i cirkulationsrøret understøttes ikke for at undgå unødvendige tryktab.", apparat)),
                "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");
        }

        /// <summary>ProductKey kann aufgrund fehlender Spezifikationen nicht bestimmt werden.</summary>
        /// <returns>'Varenummeret kan ikke bestemmes, fordi produktet ikke er specificeret præcist nok.'</returns>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst() {
            // This method and the next both report an article number that cannot be determined,
            // and differ only in the reason given and the key, so callers choose between them by
            // cause.
            var text = "Varenummeret kan ikke bestemmes, fordi produktet ikke er specificeret præcist nok.";
            // text fills both outputs; the template has exactly one placeholder, and a call to
            // string.Format with no argument for it would throw a FormatException.
            return new DitaText(
                text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");
        }

        /// <summary>
        /// Fixed message for the case where no product has the TGA number; the number itself does
        /// not appear in the text.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert() {
            // The sentence is a constant with no caller data, so the text, the HTML and the key
            // are the same on every call.
            var text = "Varenummeret kan ikke bestemmes, da der ikke findes noget produkt med TGA-nummeret.";
            return new DitaText(
                text, 
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");
        }

        /// <summary>
        /// ProduktLink is inserted after "for" exactly as passed, link markup included, and reaches
        /// both outputs through text.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink) {
            // Example: ProduktLink "P1" gives "... VDI-dataposten for P1 der er ikke gemt noget
            // artikelnummer."
            var text = string.Format("Artikelnummeret kunne ikke bestemmes. VDI-dataposten for {0} der er ikke gemt noget artikelnummer.", ProduktLink);
            return new DitaText(
                text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");
        }

        /// <summary>
        /// Counterpart of the previous method for the case where no single TGA entry matches; it
        /// takes the same parameter but uses a different sentence and key.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink) {
            // With ProduktLink "P1" the sentence ends "... unik TGA-post for P1 fundet.", and the
            // same text becomes the HTML paragraph.
            var text = string.Format("Varenummeret kunne ikke bestemmes. Der blev ikke fundet nogen unik TGA-post for {0} fundet.", ProduktLink);
            return new DitaText(
                text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");
        }

        /// <returns>'Ugyldig strømningsvej. Især kan mediet i den sidste del af flowstien ikke bestemmes.</returns>
        public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke() {
            // Fixed message about the last section of a flow path; no argument identifies the
            // path, so the message does not say which path is meant.
            var text = "Ugyldig strømningsvej. Især kan mediet i den sidste del af flowstien ikke bestemmes.";
            return new DitaText(
                text,
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", text),
                "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");
        }

        /// <summary>Alle Abläufe einer Entwässerungsfläche müssen an einen Kanal führen.</summary>
        /// <returns>Alle dræn i afvandingsområdet '[Entwässerungsfläche]' skal ledes til en fælles kanal.'</returns>
        public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName) {
            // The area name is quoted in the plain text only; the HTML paragraph states the
            // general rule and the remedy of splitting the area, and string.Format returns that
            // literal unchanged because it has no placeholder.
            return new DitaText(
                 string.Format("Alle dræn i afvandingsområdet '{0}' skal ledes til en fælles kanal.", entwässerungsflächenName),
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Alle afløb i et område skal løbe ud i en fælles kanal. Hvis det ikke er muligt, skal området opdeles i flere områder.", entwässerungsflächenName)),
                "AW_AblaufeFlaecheAnEinKanal");
        }

        /// <summary>Alle Abläufe einer Entwässerungsfläche müssen an denselben Rückhalteraum führen, falls ein Ablauf dorthin führt.</summary>
        /// <returns>Hvis et dræn i et afvandingsområde udleder til et regnvandsbassin, skal alle andre dræn i afvandingsområdet også udlede til det samme regnvandsbassin.</returns>
        public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName) {
            // Pairs with the method above: both take an area name, but this one requires a shared
            // rainwater basin rather than a shared channel. The HTML paragraph is fixed text,
            // since no placeholder takes the name.
            return new DitaText(
                 string.Format("Alle afløb i afvandingsområdet '{0}' skal udledes i det samme regnvandsbassin.", entwässerungsflächenName),
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Hvis et dræn i et afvandingsområde udleder til et regnvandsbassin, skal alle andre dræn i afvandingsområdet også udlede til det samme regnvandsbassin.", entwässerungsflächenName)),
                "AW_AlleAblaeufeInDenselbenRueckhalteraum");
        }

        /// <summary>
        /// All three values arrive as strings and are shown as passed; no comparison happens here,
        /// and the method only words the outcome.
        /// </summary>
        public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin) {
            // Positions matter: {0} is the nominal width, {1} the available start-up flow and {2}
            // the minimum. The plain text ends with a bracketed section reference that the HTML
            // paragraph leaves out.
            return new DitaText(
                 string.Format("Det valgte rør i DN {0} opfylder ikke opstartsbetingelserne. Det tilgængelige opstartsvolumenflow {1} skal være større end QAₘᵢₙ = {2}. [DIN 1986-100 | Afsnit 14.3.5]", rohrNennweite, verfügbarerAnlaufVolumenstrom, qaMin),
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Det valgte rør i DN {0} opfylder ikke opstartsbetingelserne. Det tilgængelige opstartsvolumenflow {1} skal være større end QAₘᵢₙ = {2}.", rohrNennweite, verfügbarerAnlaufVolumenstrom, qaMin)),
                "AW_AnlaufBedingungMitSimulationNichtErfuellt");
        }

        /// <summary>
        /// The third value is printed right after "1,2 * QAₘᵢₙ =", and the method does no
        /// arithmetic itself: for a minimum of 10 and an actual value of 11, the caller would pass
        /// "12" and "11" to get "QAᵥₒᵣₕ = 11 skal være større end 1,2 * QAₘᵢₙ = 12".
        /// </summary>
        public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent) {
            // Here "DN{0}" has no space, so a width of "100" prints as "DN100". The HTML sentence
            // has no placeholders, so none of the three values appears in the page.
            return new DitaText(
                 string.Format("Det valgte rør i DN{0} opfylder ikke opstartsbetingelsen for trykafledning: QAᵥₒᵣₕ = {1} skal være større end 1,2 * QAₘᵢₙ = {2}. [DIN 1986-100 | Afsnit 14.3.5]",
                 rohrNennweite, qaVorh, qaMinPlus20Percent),
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("       Opstartsbetingelsen QAᵥₒᵣₕ større end 1,2 * QAₘᵢₙ er ikke opfyldt for det valgte rør.     ", rohrNennweite, qaVorh, qaMinPlus20Percent)),
                "AW_AnlaufBedingungNichtErfuellt");
        }

        /// <summary>Beim Backflip muss anschlussfreie Zone nach dem Backflip vorhanden sein.</summary>
        public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell) {
            // Both lengths are placed directly before "m", so callers pass bare numbers: "1.5" and
            // "0.8" give "mindst 1.5m ... (i øjeblikket: 0.8m)". The HTML sentence uses only {0},
            // so the current length appears in the plain text alone.
            return new DitaText(
                string.Format("Efter en BackFlip kræves der en \"forbindelsesfri zone\" på mindst {0}m er påkrævet (i øjeblikket: {1}m). [Geberit]", mindestLaengeAnschlussFrei, anschlussFreiAktuell),
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Der må ikke være nogen udledning i mindst {0}m lang tid må der ikke være nogen udledning.", mindestLaengeAnschlussFrei, anschlussFreiAktuell)),
                "AW_AnschlussfreieZoneNachBackFlip");
        }

        /// <summary>
        /// count is a string, so the caller formats the number; "3" yields "De følgende 3 afsnit
        /// blev konverteret fra SW til LT." in both outputs.
        /// </summary>
        public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count) {
            // The plain text and the HTML paragraph come from two separate calls with the same
            // literal, so editing one copy without the other makes the outputs differ.
            return new DitaText(
                string.Format("De følgende {0} afsnit blev konverteret fra SW til LT.", count),
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("De følgende {0} afsnit blev konverteret fra SW til LT.", count)),
                "AW_AnzahlKonvertiertVonSwNachLT");
        }

        /// <summary>Bauteil {0}, das nicht in einer Freifläche eingebettet ist, wird nicht für die Berechnung berücksichtigt.</summary>
        public static DitaText AW_BauteilOhneFreiflaeche(string displayName) {
            // displayName appears in quotes in the plain text; the HTML explains that components
            // like this are ignored in backflow validation and does not name the component.
            return new DitaText(
                string.Format("Komponenten '{0}' er ikke tildelt et åbent område.", displayName),
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Komponenter uden et tildelt åbent område ignoreres under validering af tilbagestrømning.", displayName)),
                "AW_BauteilOhneFreiflaeche");
        }

        /// <summary>Belüftungsventil kann nur eine Nennweite entlüften, die gleich oder kleiner als ihre eigene Nennweite ist.</summary>
        public static DitaText AW_BelueftungsventilZuKlein() {
            // The HTML paragraph is passed as a format argument rather than being part of the
            // format string, so it could hold braces without escaping; only the template's own
            // braces need doubling.
            return new DitaText(
                "Den nominelle sektionsbredde må ikke være større end de tilgængelige ventilationsventiler.",
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    "Kontroller den nominelle sektionsbredde, eller udskift ventilationsventilen med et ventilationsendepunkt over taget."),
                "AW_BelueftungsventilZuKlein");
        }

        /// <summary>
        /// Fixed message with a fixed remedy; no input identifies the valve or tank concerned.
        /// </summary>
        public static DitaText AW_BelüftungsVentilAnHebeanlage() {
            // The plain text carries a bracketed section reference, while the HTML holds only the
            // instruction to replace the valve.
            return new DitaText(
                 "Udluftningsventiler må ikke anvendes til udluftning af tanke, f.eks. løftesystemer. [DIN 1986-100 | afsnit 6.5.5]",
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    "Udskift venligst ventilationsventilen med et ventilationsendepunkt."),
                "AW_BelüftungsVentilAnHebeanlage");
        }

        /// <summary>
        /// Parameterless rule message: the plain text states the rule, and the HTML names the
        /// horizontal section that has to follow before the collector pipe.
        /// </summary>
        public static DitaText AW_BottomTurnNichtLetztesBauteil() {
            return new DitaText(
                 "BottomTurn skal være den sidste komponent i nedløbsrøret. [Geberit]",
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    "BottomTurn skal efterfølges af en vandret sektion, før den kan ledes ud i et samlerør."),
                "AW_BottomTurnNichtLetztesBauteil");
        }

        /// <summary>Ein Dachablauf muss einer Dachfläche zugeordnet werden oder ein Soll-Abfluss definiert werden.</summary>
        public static DitaText AW_DachablaufOhneDachflaeche() {
            // The two literals joined with + form one compile-time constant; the run of spaces
            // before the second sentence collapses to a single space when the HTML is rendered.
            return new DitaText(
                "Afløbet er ikke tildelt et område og har ikke et defineret målafløb.",
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    "Sørg for, at der er angivet et gyldigt tag eller åbent område for afløbet.      " +
                    "Alternativt kan afløbets måldræn specificeres."),
                "AW_DachablaufOhneDachflaeche");
        }

        /// <summary>An den Dachfläche {0} angehängter Dachablauf gibt weder eine summierte Flächenangabe noch einen Soll-Abfluss für die Dachfläche an.</summary>
        public static DitaText AW_DachablaufOhneFlaeche() {
            // Unlike the method above, this one is for a drain that has no area figure rather than
            // no assigned area; the HTML again offers the drain's target runoff as an alternative.
            return new DitaText(
                "Afløb uden arealspecifikation eller specificeret målafløb.",
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    "Sørg for, at der er angivet et område enten i afløbet eller i det tildelte tag eller åbne område. " +
                    "Alternativt kan afløbets måldræn specificeres."),
                "AW_DachablaufOhneFlaeche");
        }

        /// <summary>An der Dachfläche {0} hängen keine Dachabläufe, aber die Dachfläche gibt einen Soll-Abfluss an.</summary>
        public static DitaText AW_DachablaufOhneSollAbfluss() {
            // Fixed text; the HTML hint points to the runoff coefficient of the area assigned to
            // the drain as the thing to check.
            return new DitaText(
                "Regnvandsafløbets mål kan ikke bestemmes.",
                string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    "Kontroller, om det område, der er tildelt afløbet, har en gyldig afløbskoefficient."),
                "AW_DachablaufOhneSollAbfluss");
        }

        /// <summary>
        /// CurTsLänge fills {0} and MinTsLänge fills {1}; "0.4" and "0.5" give "Sektionslængden af
        /// 0.4 er mindre end den krævede minimale sektionslængde på 0.5.". No unit is added, so any
        /// unit has to be part of the strings.
        /// </summary>
        public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge) {
            // The HTML hint contains no placeholders, so neither length appears in the page.
            return new DitaText(
                 string.Format("Sektionslængden af {0} er mindre end den krævede minimale sektionslængde på {1}.", CurTsLänge, MinTsLänge),
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Juster sektionslængden eller højden på tagudløbet.", CurTsLänge, MinTsLänge)),
                "AW_DachablaufTsLaengeUnterschritten");
        }

        /// <summary>
        /// anzahlBauteile is a count passed as text, so "2" makes the plain text mention 2
        /// components; the HTML hint gives no number.
        /// </summary>
        public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile) {
            // Only the plain text depends on the argument; the HTML asks the user to check cover
            // height and frost-free depth, whatever count was passed.
            return new DitaText(
                 string.Format("Rørets inverter er ikke placeret i det {0} komponent(er) er ikke i det frostfrie område.", anzahlBauteile),
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Kontroller værdierne for dækhøjde og frostfri dybde.", anzahlBauteile)),
                "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");
        }
        /// <summary>Bauteil {0} ist in einer Freifläche platziert, die über keinen Rückstauebene {1} verfügt und tiefer angeordnet worden als diese.</summary>
        public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId) {
            // bauteil fills {0} and freiflächenId fills {1}, each in single quotes in the plain
            // text. The HTML remedy is two literals joined with +, which leaves a run of spaces
            // before "Alternativt" that rendering collapses to one.
            return new DitaText(
                 string.Format("Komponenten '{0}' blev planlagt i det område, der ikke kan oversvømmes uden skader '{1}' og er placeret under tilbagestrømningsniveauet.", bauteil, freiflächenId),
                 string.Format(
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",
                    string.Format("Flyt venligst komponenten til et område, der kan oversvømmes uden skader, eller juster områdets egenskaber. " +
                    "  Alternativt kan du også planlægge en tilbageløbsventil eller en spildevandsløfteenhed i strømningsvejen.", bauteil, freiflächenId)),
                "AW_DeckelKleinerRse");
        }
    }
}
