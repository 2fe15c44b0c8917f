/*
 * Builds the user-facing messages for pipe, pump and downpipe planning checks. Each static factory
 * method returns a new DitaText from three parts: a plain Norwegian sentence, a full HTML page
 * wrapping one paragraph, and the method's own name as a string literal. The methods share no
 * state, can be called in any order and only drop their string arguments into fixed templates. The
 * HTML page is the same in every method apart from the paragraph: it declares UTF-8, links
 * commonltr.css and sets a 10pt Segoe UI body style, with the CSS braces doubled so the
 * interpolated verbatim string emits them literally.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory {
        #region Produktauswahl
        /// <summary>
        /// Reports that no unit of the given kind has a small enough pressure loss at the design
        /// flow. All three strings are inserted as given and the template adds no unit, so the
        /// caller supplies units. For example, Apparat "Filter", flow "2 l/s" and limit "150 hPa"
        /// give "...noen \"Filter\" ... på 2 l/s som er mindre enn 150 hPa." The \" escapes work
        /// because the paragraph is a regular interpolated string nested in a hole of the verbatim
        /// literal, which writes quotes as doubled quotes.
        /// </summary>
        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(string Apparat, string Auslegungsvolumenstrom, string maximal_zulaessige_Druckdifferenz)
            => new DitaText($"Det ble ikke funnet noen \"{Apparat}\" med et trykktap ved en maksimal volumstrøm på {Auslegungsvolumenstrom} som er mindre enn {maximal_zulaessige_Druckdifferenz}.",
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
        <p class=""p"">{$"Det ble ikke funnet noen \"{Apparat}\" med et trykktap ved en maksimal volumstrøm på {Auslegungsvolumenstrom} som er mindre enn {maximal_zulaessige_Druckdifferenz}."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst");

        /// <summary>
        /// The template writes "DN " itself, so Nennweite should carry only the size. Bauteil
        /// "Ventil" with Nennweite "50" yields "...for \"Ventil\" i nominell diameter DN 50 eller
        /// større.", which tells the reader that sizes at or above the given one were searched. The
        /// HTML paragraph repeats the plain sentence exactly, so a wording change must be made in
        /// both places.
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, string Nennweite)
            => new DitaText($"Det ble ikke funnet noe passende produkt for \"{Bauteil}\" i nominell diameter DN {Nennweite} eller større.",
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
        <p class=""p"">{$"Det ble ikke funnet noe passende produkt for \"{Bauteil}\" i nominell diameter DN {Nennweite} eller større."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinPassendesProduktErmitteltWerden");

        /// <summary>
        /// Reports that no pump delivers the pressure difference at the given flow. Only the second
        /// parameter's name says it carries its unit; Druckdifferenz is inserted bare. So a caller
        /// passing "0.5 bar" and "1.2 m³/h" must format both strings itself, because the template
        /// adds no unit text.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(string Druckdifferenz, string VolumenstromMitEinheit)
            => new DitaText($"Det ble ikke funnet noen egnet pumpe som genererer en trykkforskjell på {Druckdifferenz} ved volumstrømmen {VolumenstromMitEinheit}.",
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
        <p class=""p"">{$"Det ble ikke funnet noen egnet pumpe som genererer en trykkforskjell på {Druckdifferenz} ved volumstrømmen {VolumenstromMitEinheit}."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinePassendePumpeErmitteltWerden");

        /// <summary>
        /// Although the parameter names state the units m/s, l/s and hPa, the sentence adds no unit
        /// symbols, so the strings appear exactly as passed. The sentence names the velocity limit
        /// twice: once as the limit to keep and once as a limit not to exceed. The HTML paragraph
        /// carries the same wording as the plain text.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(string maximale_Stroemungsgeschwindigkeit_in_MeterProSec, string Auslegungsvolumenstrom_in_LtrProSec, string maximal_zulaessige_Druckdifferenz_in_hPa)
            => new DitaText($"Det ble ikke funnet noen rørseparator som overholder den maksimale strømningshastigheten på {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} ved en dimensjonerende volumstrøm på {Auslegungsvolumenstrom_in_LtrProSec}, hvis trykktap er mindre enn {maximal_zulaessige_Druckdifferenz_in_hPa} og hvis maksimale strømningshastighet ikke overskrides.",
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
        <p class=""p"">{$"Det ble ikke funnet noen rørseparator som overholder den maksimale strømningshastigheten på {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} ved en dimensjonerende volumstrøm på {Auslegungsvolumenstrom_in_LtrProSec}, hvis trykktap er mindre enn {maximal_zulaessige_Druckdifferenz_in_hPa} og hvis maksimale strømningshastighet ikke overskrides."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst");

        /// <summary>
        /// Takes no arguments, so every call yields the same texts. The message states that the
        /// insulation product sequence mixes insulation shells and wrap insulation, while all
        /// products must be of one type. The $ prefix on these literals has no holes to fill and
        /// changes nothing.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
            => new DitaText($"Produktsekvensen for isolasjonen inneholder isolasjonsskall og wrap-isolasjon. Alle produktene må være av samme type.",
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
        <p class=""p"">{$"Produktsekvensen for isolasjonen inneholder isolasjonsskall og wrap-isolasjon. Alle produktene må være av samme type."}</p>
    </div>
  </body>
</html>", "EsSindNurWickeldaemmungenOderDaemmschalenErlaubt");

        /// <summary>
        /// Fixed message with no inputs: only one hot-water heater is supported per hot-water flow
        /// path. The key literal repeats the method name, so renaming the method leaves that string
        /// unchanged unless it is edited too.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
            => new DitaText($"For øyeblikket støttes kun én varmtvannsbereder per varmtvannsstrømningsbane.",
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
        <p class=""p"">{$"For øyeblikket støttes kun én varmtvannsbereder per varmtvannsstrømningsbane."}</p>
    </div>
  </body>
</html>", "EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt");

        /// <summary>
        /// The cold-water counterpart of the previous message: only one cold-water cooler per flow
        /// path, with the path named by the abbreviation PWC in the text. Both texts are identical
        /// and take no parameters.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
            => new DitaText($"For øyeblikket støttes kun én kaldtvannskjøler per PWC-strømningsbane.",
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
        <p class=""p"">{$"For øyeblikket støttes kun én kaldtvannskjøler per PWC-strømningsbane."}</p>
    </div>
  </body>
</html>", "EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt");

        /// <summary>
        /// Reports that no bend for the given angle and DN was found in the pipe sequence. The
        /// winkel string is inserted without a unit or degree sign, so a caller wanting "45°"
        /// passes that text itself. Nennweite follows the fixed "DN " prefix.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
            => new DitaText($"Det ble ikke funnet noen passende nedbøyning {winkel} i DN {Nennweite} i rørsekvensen.",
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
        <p class=""p"">{$"Det ble ikke funnet noen passende nedbøyning {winkel} i DN {Nennweite} i rørsekvensen."}</p>
    </div>
  </body>
</html>", "EsWurdeKeinPassenderWinkelGefunden");

        /// <summary>
        /// Same inputs as the previous method, but the sentence adds that the calculation continues
        /// with a zeta value of 0. This method only builds that notice; it does not set any zeta
        /// value itself. Its Norwegian noun for the bend also differs in wording from the sibling
        /// message.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
            => new DitaText($"Det ble ikke funnet noen passende avbøyning {winkel} i DN {Nennweite} i rørsekvensen. Beregningen fortsetter med en zetaverdi på 0.",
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
        <p class=""p"">{$"Det ble ikke funnet noen passende avbøyning {winkel} i DN {Nennweite} i rørsekvensen. Beregningen fortsetter med en zetaverdi på 0."}</p>
    </div>
  </body>
</html>", "EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0");

        /// <summary>
        /// Here the two texts differ. The plain sentence inserts tsDn after "DN " and says no
        /// fire-protection sleeve exists for that size. The HTML paragraph uses no parameter and
        /// instead asks the user to match the sleeve's nominal width to the TS nominal width. With
        /// tsDn "110", only the plain text shows "DN 110".
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
            => new DitaText($"Det er ingen brannbeskyttelseshylse tilgjengelig for den nominelle diameteren DN {tsDn}.",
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
        <p class=""p"">{$"Vennligst juster den nominelle bredden på brannbeskyttelseshylsen til den nominelle TS-bredden."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden");

        /// <summary>
        /// Fixed message saying no inliner fitting could be found, with a hint to adjust the pipe
        /// series for the quoted section type. The quoted section-type name is escaped with \" in
        /// both the plain and the nested HTML string.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
            => new DitaText($"Det var ikke mulig å finne noen innvendig list. Du må eventuelt tilpasse rørserien for seksjonstypen \"Inlinerkledningsrør\".",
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
        <p class=""p"">{$"Det var ikke mulig å finne noen innvendig list. Du må eventuelt tilpasse rørserien for seksjonstypen \"Inlinerkledningsrør\"."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinInlinerFormstueckErmitteltWerden");
        #endregion

        /// <summary>
        /// Reports that the article ID matches only a product of the found type while another type
        /// was expected. The values are wrapped in single quotes in both texts. For example,
        /// GefundenerTyp "Rohr", DatanormLink "12345" and ErwarteterTyp "Bogen" produce "...typen
        /// 'Rohr' for vare-ID-en '12345'. Det forventes imidlertid et produkt av typen 'Bogen'."
        /// </summary>
        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string GefundenerTyp, string DatanormLink, string ErwarteterTyp)
            => new DitaText($"Det finnes bare ett produkt av typen '{GefundenerTyp}' for vare-ID-en '{DatanormLink}'. Det forventes imidlertid et produkt av typen '{ErwarteterTyp}'.",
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
        <p class=""p"">{$"Det finnes bare ett produkt av typen '{GefundenerTyp}' for vare-ID-en '{DatanormLink}'. Det forventes imidlertid et produkt av typen '{ErwarteterTyp}'."}</p>
    </div>
  </body>
</html>", "FalscherProduktTypFuerHerstellerIdArtikelnummer");

        /// <summary>
        /// Asks the user to check the component database because the named component should have a
        /// measuring and counting device. Bauteil_Handle appears in parentheses right after the
        /// quoted component name, e.g. "'Zähler' (A1F)", so the reader can locate the exact
        /// element.
        /// </summary>
        public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
            => new DitaText($"Vennligst sjekk komponentdatabasen: komponenten '{Bauteil}' ({Bauteil_Handle}) bør tildeles en måle- og telleenhet.",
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
        <p class=""p"">{$"Vennligst sjekk komponentdatabasen: komponenten '{Bauteil}' ({Bauteil_Handle}) bør tildeles en måle- og telleenhet."}</p>
    </div>
  </body>
</html>", "FehlendeMesseinrichtung");

        /// <summary>
        /// Fixed text stating that a temperature sensor is missing in the flow path. Neither text
        /// names which path, because the method takes no argument to identify it.
        /// </summary>
        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
            => new DitaText($"Det mangler en temperaturføler i strømningsbanen.",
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
        <p class=""p"">{$"Det mangler en temperaturføler i strømningsbanen."}</p>
    </div>
  </body>
</html>", "FehlenderTemperaturSensorImSpuelFliessweg");

        /// <summary>
        /// Fixed message that no return-mixing pipe is connected. Plain and HTML texts are
        /// identical and contain no placeholders.
        /// </summary>
        public static DitaText FehlendeRuecklaufbeimischung()
            => new DitaText($"Det er ikke tilkoblet noe returblandingsrør.",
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
        <p class=""p"">{$"Det er ikke tilkoblet noe returblandingsrør."}</p>
    </div>
  </body>
</html>", "FehlendeRuecklaufbeimischung");

        /// <summary>
        /// The plain sentence says no pipe of at least DN 70 exists and ends with a bracketed
        /// standard clause reference. The HTML paragraph drops that reference and instead points
        /// the user to the pipe product sequence and diagram for the specified diameters. The DN 70
        /// threshold is fixed text, not a parameter.
        /// </summary>
        public static DitaText FallleitungDnKleiner70()
            => new DitaText($"Det finnes ingen rør som er minst DN 70. [DIN 1986-100 | avsnitt 14.1.4]",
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
        <p class=""p"">{$"Se rørproduktsekvensen og diagrammet for spesifiserte nominelle diametre."}</p>
    </div>
  </body>
</html>", "FallleitungDnKleiner70");

        /// <summary>
        /// The plain text gives the rule that downpipes over 10 m must join collector or ground
        /// pipes at 45°, with a clause reference. The HTML paragraph restates it with the stated
        /// reason of avoiding noise and air leaks, and without the reference.
        /// </summary>
        public static DitaText FallleitungenAnbindungFehlerhaft()
            => new DitaText($"Fallrør over 10 meter må kobles til kollektor- eller jordrør i en vinkel på 45°. [DIN 1986-100 | punkt 6.2.2]",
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
        <p class=""p"">{$"For å unngå støyutvikling og luftlekkasjer må nedløpsrør over 10 meter kobles i 45° vinkel til kollektor- eller underjordiske rør."}</p>
    </div>
  </body>
</html>", "FallleitungenAnbindungFehlerhaft");

        /// <summary>
        /// The only success message here. The plain text confirms that the downpipes were planned
        /// with connection-free zones, and the HTML paragraph says those zones were checked against
        /// the standard.
        /// </summary>
        public static DitaText FallleitungenAnschlussfrei_Success()
            => new DitaText($"Nedløpsrørene ble planlagt med \"tilkoblingsfrie soner\". [DIN 1986-100 | punkt 6.2.2]",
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
        <p class=""p"">{$"De tilkoblingsfrie sonene ble kontrollert i henhold til standarden."}</p>
    </div>
  </body>
</html>", "FallleitungenAnschlussfrei_Success");

        /// <summary>
        /// The plain text gives the rule that a downpipe chain must end with a downpipe and not
        /// with a downpipe offset. The HTML paragraph only asks the user to change the drawing, and
        /// the same paragraph text is reused in FallleitungMussMitHauptLueftungAnfangen.
        /// </summary>
        public static DitaText FallleitungEndetMitFallleitungsverzug()
            => new DitaText($"En fallrørskjede kan bare avsluttes med et fallrør og ikke med en fallrørsforsinkelse.",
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
        <p class=""p"">{$"Vennligst modifiser tegningen i henhold til dette."}</p>
    </div>
  </body>
</html>", "FallleitungEndetMitFallleitungsverzug");

        /// <summary>
        /// One of four related zone messages split by length band (10 to 22 m versus over 22 m) and
        /// by position (inlet versus end). This one requires at least 1 m without inlets after the
        /// transition to the collector pipe. The HTML paragraph keeps the rule but drops the clause
        /// reference.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
            => new DitaText($"Fallrør over 10 m til 22 m krever en \"tilkoblingsfri sone\": Det må ikke forekomme avløp i minst 1 m etter overgangen til kollektorrøret. [DIN 1986-100 | avsnitt 6.2.2.3]",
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
        <p class=""p"">{$"Fallrør over 10 m til 22 m krever en \"tilkoblingsfri sone\": Det må ikke forekomme avløp i minst 1 m etter overgangen til kollektorrøret."}</p>
    </div>
  </body>
</html>", "FallleitungenKleiner22MeterEinleitungAnschlussfrei");

        /// <summary>
        /// Same 10 to 22 m band as the previous message, but for the end of the run: the last
        /// downpipe segment must be at least 2 m long. The length figures are fixed in the text and
        /// no measured value is passed in.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
            => new DitaText($"Fallrør over 10 m til 22 m krever en \"tilkoblingsfri sone\": Det siste segmentet i fallrøret må være minst 2 m langt. [DIN 1986-100 | avsnitt 6.2.2.3]",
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
        <p class=""p"">{$"Fallrør over 10 m til 22 m krever en \"tilkoblingsfri sone\": Det siste segmentet i fallrøret må være minst 2 m langt."}</p>
    </div>
  </body>
</html>", "FallleitungenKleiner22MeterEndeAnschlussfrei");

        /// <summary>
        /// The over-22 m inlet case, where the inlet-free distance after the collector transition
        /// rises to 1.5 m, compared with 1 m in the 10 to 22 m message. The decimal comma in "1,5"
        /// belongs to the Norwegian text.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
            => new DitaText($"Fallrør over 22 meter krever en \"tilkoblingsfri sone\": Etter overgangen til kollektorrøret må det være minst 1,5 meter uten utløp. [DIN 1986-100 | avsnitt 6.2.2.3]",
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
        <p class=""p"">{$"Fallrør over 22 meter krever en \"tilkoblingsfri sone\": Etter overgangen til kollektorrøret må det være minst 1,5 meter uten utløp."}</p>
    </div>
  </body>
</html>", "FallleitungenGroesser22MeterEinleitungAnschlussfrei");

        /// <summary>
        /// The over-22 m end case. It keeps the same 2 m minimum for the last segment as the 10 to
        /// 22 m message, so only the length band in the wording differs between the two.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
            => new DitaText($"Fallrør over 22 meter krever en \"tilkoblingsfri sone\": Det siste segmentet av fallrøret må være minst 2 meter langt. [DIN 1986-100 | avsnitt 6.2.2.3]",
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
        <p class=""p"">{$"Fallrør over 22 meter krever en \"tilkoblingsfri sone\": Det siste segmentet av fallrøret må være minst 2 meter langt."}</p>
    </div>
  </body>
</html>", "FallleitungenGroesser22MeterEndeAnschlussfrei");

        /// <summary>
        /// The plain text states that downpipes over 22 m need a bypass pipe, with a clause
        /// reference. The HTML paragraph adds that connection-free zones alone are not enough to
        /// counter the expected pressure swings.
        /// </summary>
        public static DitaText FallleitungenUmgehungsleitungErforderlich()
            => new DitaText($"Fallrør over 22 meter krever et bypass-rør. [DIN 1986-100 | punkt 6.2.2.4]",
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
        <p class=""p"">{$"Det må alltid monteres et omløpsrør for nedløpsrør som er lengre enn 22 meter. Det er ikke tilstrekkelig å motvirke de forventede trykksvingningene med \"tilkoblingsfrie rørområder\" alene."}</p>
    </div>
  </body>
</html>", "FallleitungenUmgehungsleitungErforderlich");

        /// <summary>
        /// The count of more than 4 kitchen drains and the DN 80 threshold are fixed text; only the
        /// selected pipe's size is inserted. For example, selectedRohrDn "70" gives "...den
        /// nominelle diameteren DN 70 på det valgte røret er mindre enn DN 80." The HTML paragraph
        /// omits the size and points to the product sequence instead. Both the method name and its
        /// key literal contain umlauts.
        /// </summary>
        public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
            => new DitaText($"Det er mer enn 4 kjøkkenavløp og den nominelle diameteren DN {selectedRohrDn} på det valgte røret er mindre enn DN 80. [DIN 1986-100 | avsnitt 14.1.4]",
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
        <p class=""p"">{$"Vennligst sjekk rørproduktsekvensen og diagrammet for faste nominelle diametre."}</p>
    </div>
  </body>
</html>", "FallleitungMehrAls4Küchenabläufe");

        /// <summary>
        /// The plain text states that the first section of a downpipe must connect to a main
        /// ventilation system. The HTML paragraph is the same generic request to modify the drawing
        /// that is used for FallleitungEndetMitFallleitungsverzug.
        /// </summary>
        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
            => new DitaText($"Den første delen av et nedløpsrør må kobles til et hovedventilasjonssystem.",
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
        <p class=""p"">{$"Vennligst modifiser tegningen i henhold til dette."}</p>
    </div>
  </body>
</html>", "FallleitungMussMitHauptLueftungAnfangen");

        /// <summary>
        /// mindestRohrGröße is inserted as the required minimum inner diameter, with no unit added,
        /// so "100 mm" must come fully formatted from the caller. The plain text cites a table of a
        /// European drainage standard. The HTML paragraph only refers to the product sequence and
        /// diagram, matching FallleitungDnKleiner70.
        /// </summary>
        public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
            => new DitaText($"Det finnes ingen rør som har en innvendig diameter på minst {mindestRohrGröße}. [DIN EN 12056-3 | Tabell 8]",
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
        <p class=""p"">{$"Se rørproduktsekvensen og diagrammet for spesifiserte nominelle diametre."}</p>
    </div>
  </body>
</html>", "FallleitungRwMindestGroesse");

        /// <summary>
        /// States the rule of one downpipe support per spacing interval, with at least one per
        /// downpipe, and shows the target and actual counts. abstandFallrohrStütze "3 m", Soll "4"
        /// and Ist "2" give "...for hver 3 m ... (Mål: 4, faktisk: 2)". Only the plain text ends
        /// with a bracketed source tag, and the HTML paragraph uses a slightly different Norwegian
        /// compound for the support.
        /// </summary>
        public static DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
            => new DitaText($"I nedløpsrør må det være en nedløpsstøtte for hver {abstandFallrohrStütze}, men minst én per nedløpsrør. (Mål: {Soll}, faktisk: {Ist}) [ACO]",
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
        <p class=""p"">{$"I nedløpsrør må det være en nedløpsrørstøtte for hver {abstandFallrohrStütze}, men minst én per nedløpsrør. (Mål: {Soll}, faktisk: {Ist})"}</p>
    </div>
  </body>
</html>", "FallrohrstützenInFallleitungen");
    }
}
