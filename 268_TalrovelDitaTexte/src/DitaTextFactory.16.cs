/*
 * Builds Danish-language Messages.Contracts.DitaText objects for checks on transfer stations,
 * thermostatic valves, thermal separator blocks, drinking-water heaters and related components.
 * Every method calls the same three-argument constructor: a short plain-text message, then a
 * complete HTML page holding one paragraph, then the method's own name through nameof. The methods
 * share no state, can be called in any order, and build a new object on every call. Parameter
 * strings go into the text through interpolation, so units and number formatting must already be
 * in them unless the template adds a unit itself.
 */
using System;

namespace Talrovel.DitaTexte
{
	public static partial class DitaTextFactory
	{
        /// <summary>
        /// Reports that the given TGA number is not unique, and puts the number into both the
        /// summary and the HTML paragraph. A null argument interpolates as an empty string rather
        /// than throwing, which gives "TGA-nummeret  er ikke unikt." with two spaces.
        /// </summary>
        public static Messages.Contracts.DitaText TgaNummerNichtEindeutig(string TgaNummer)
        {
            // The arguments are the summary text, the HTML page and the identifier. In the
            // verbatim interpolated page, each doubled quote becomes one quote in the output. The
            // doubled braces around the CSS rule become literal { and }, so the style block
            // survives interpolation; a single brace there would be read as a placeholder and
            // would not compile.
            return new Messages.Contracts.DitaText(
                $"TGA-nummeret {TgaNummer} er ikke unikt.",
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
        <p class=""p"">{$"TGA-nummeret {TgaNummer} er ikke unikt."}</p>
    </div>
  </body>
</html>",
                nameof(TgaNummerNichtEindeutig)
                );
        }
        /// <summary>
        /// Takes no input and returns a fixed message saying the maximum pressure loss of the home
        /// transfer station is exceeded. The HTML paragraph repeats the summary sentence word for
        /// word.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostationDruckverlustUeberschritten()
        {
            // The summary is an interpolated string with no placeholders, so it evaluates to the
            // plain literal. The nested {$"..."} in the paragraph likewise inserts a constant.
            return new Messages.Contracts.DitaText(
                $"Maksimalt tryktab i hjemmeoverførselsstationen overskredet",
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
        <p class=""p"">{$"Maksimalt tryktab i hjemmeoverførselsstationen overskredet"}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationDruckverlustUeberschritten)
                );
        }
        /// <summary>
        /// Both temperatures are inserted as given, each inside parentheses. For example, "12" and
        /// "60" yield "...overførselsstation (12) er højere end den krævede varmtvandstemperatur
        /// (60)." The paragraph uses slightly different wording and adds a request to correct the
        /// heat generator temperature.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
        {
            // The HTML paragraph is its own interpolated string and repeats the two placeholders
            // separately from the summary. Editing one of the two texts leaves the other
            // unchanged, so wording changes must be made in both places.
            return new Messages.Contracts.DitaText(
                $"Indløbstemperaturen for koldt vand i den flade overførselsstation ({eintrittstemperatur}) er højere end den krævede varmtvandstemperatur ({pwhtemperatur}).",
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
        <p class=""p"">{$"Indløbstemperaturen for koldt vand på den flade overføringsstation ({eintrittstemperatur}) er højere end den krævede PWH-temperatur ({pwhtemperatur}). Korriger venligst temperaturen på din varmegenerator."}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationEintrittsTemperaturGroesserAustritt)
                );
        }
        /// <summary>
        /// The required output value appears only in the summary, and no unit is appended, so the
        /// caller's string is shown exactly as passed. The HTML page carries only advice: split the
        /// output over several units or reduce the hot-water output.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostationLeistungUeberschritten(string leistung)
        {
            // Because the page text has no placeholder, two calls with different outputs produce
            // identical HTML and differ only in the summary.
            return new Messages.Contracts.DitaText(
                $"Den valgte hjemmeoverførselsstation kan ikke dække det krævede output af {leistung} kan ikke dække den krævede ydelse.",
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
        <p class=""p"">{$"Del ydelsen mellem flere enheder, eller reducer varmtvandsydelsen."}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationLeistungUeberschritten)
                );
        }
        /// <summary>
        /// The component name goes into the summary only. The page states that a drinking-water
        /// output of 35 kW was assumed. That figure is fixed text in the string and is not computed
        /// from any argument.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
        {
            return new Messages.Contracts.DitaText(
                $"I {bauteil} blev der ikke indtastet nogen spidsbelastning.",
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
        <p class=""p"">{$"Der blev ikke indtastet nogen spidsstrømningshastighed i den flade overførselsstation. Derfor er der beregnet en drikkevandseffekt på 35 kW i overensstemmelse med VDI 2072."}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationOhneSpitzendurchfluss)
                );
        }
        /// <summary>
        /// The peak flow appears first and the maximum withdrawal flow second, after "max.", both
        /// inside one pair of parentheses in the summary. The page does not show either value; it
        /// lists what to check.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
        {
            // Inside the nested regular (non-verbatim) string, \r\n are escape sequences that emit
            // a carriage return and line feed between the ul and li tags. The list markup sits
            // inside the p element exactly as written. The run of spaces after "Kontroller
            // venligst" is kept in the output string.
            return new Messages.Contracts.DitaText(
                $"PWH-spidsvolumenstrømmen på hjemmeoverførselsstationen er større end den maksimale udtagningsvolumenstrøm ({spitzenvolumenstrom}, max. {entnahmevolumenstrom}).",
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
        <p class=""p"">{$"Kontroller venligst       <ul>\r\n  <li>den valgte hjemmeoverførselsstation og den tilladte udtagsflowhastighed</li>\r\n  <li>PWH-udsugningsflowet</li>\r\n  <li>rørføringen</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom)
                );
        }
        /// <summary>
        /// Takes no input and reports that the transfer station may only run with water. The page
        /// tells the user to set 'Vand' as the fluid in the heating settings.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostationUnzulaessigesFluid()
        {
            // The summary here is a plain literal, not an interpolated one. This makes no
            // difference to the resulting string.
            return new Messages.Contracts.DitaText(
                "Den flade omladningsstation må kun drives med vand.",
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
        <p class=""p"">{$"Hjemmetransferstationen må kun betjenes med vand. Indstil 'Vand' som væske i opvarmningsindstillingerne."}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationUnzulaessigesFluid)
                );
        }
        public static Messages.Contracts.DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
        {
            return new Messages.Contracts.DitaText(
                $"Fremløbstemperaturen i varmekredsen {vorlauftemperatur} er lavere end den krævede PWH-temperatur {pwhtemperatur}.",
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
        <p class=""p"">{$"Fremløbstemperaturen i varmekredsen {vorlauftemperatur} er lavere end den krævede PWH-temperatur {pwhtemperatur}. Øg venligst temperaturen på din varmegenerator."}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationVorlaufKleinerPwhTemperatur)
                );
        }
        /// <summary>
        /// Takes no input and reports a transfer station drawn with circulation but with no
        /// circulation pipe connected. The page adds a one-item list noting that this component
        /// brings a pump into the quantity takeoff automatically.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            return new Messages.Contracts.DitaText(
                "Der blev tegnet en flad overføringsstation med cirkulation, men der blev ikke tilsluttet noget cirkulationsrør.",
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
        <p class=""p"">{$"Bemærk venligst       <ul>\r\n  <li>Ved at bruge komponenten 'Lejlighedsoverføringsstation med cirkulationsforbindelse' inkluderes en pumpe automatisk i masseudtrækket.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(ThermostationZirkulationNichtAngeschlossen)
                );
        }
        /// <summary>
        /// Takes no input and returns a fixed message saying the thermostatic valve is not in the
        /// same section (connection pipe) as its radiator. The summary and paragraph are identical.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new Messages.Contracts.DitaText(
                "Termostatventilen er ikke placeret i samme sektion (tilslutningsrør) som den tilhørende radiator.",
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
        <p class=""p"">{$"Termostatventilen er ikke placeret i samme sektion (tilslutningsrør) som den tilhørende radiator."}</p>
    </div>
  </body>
</html>",
                nameof(ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke)
                );
        }
        /// <summary>
        /// Success message for the authority-range check on thermostatic valves. The template
        /// appends "%" after the maximum and joins the two bounds with a hyphen, so "10" and "90"
        /// give "...autorisationsområdet 10-90%." A caller that passes a value already ending in
        /// "%" gets a doubled sign.
        /// </summary>
        public static Messages.Contracts.DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            return new Messages.Contracts.DitaText(
                $"Alle termostatventiler er inden for autorisationsområdet {autoritaetMin}-{autoritaetMax}%.",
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
        <p class=""p"">{$"Alle termostatventiler er inden for autorisationsområdet {autoritaetMin}-{autoritaetMax}%."}</p>
    </div>
  </body>
</html>",
                nameof(ThermostatVentileInAutoritaetsBereich_Success)
                );
        }
        /// <summary>
        /// Takes no input and reports that the mounting block of the thermal separator is
        /// incomplete. The page asks the user to complete the block's second half.
        /// </summary>
        public static Messages.Contracts.DitaText ThermotrennerBlockNichtVollstaendig()
        {
            return new Messages.Contracts.DitaText(
                $"Blok til samling af termisk separator ikke komplet",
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
        <p class=""p"">{$"Udfyld venligst den anden halvdel af blokken til samling af den termiske separator."}</p>
    </div>
  </body>
</html>",
                nameof(ThermotrennerBlockNichtVollstaendig)
                );
        }
        /// <summary>
        /// The consumer description appears in parentheses in the summary only. The paragraph
        /// recommends a mounting block with thermal separation and ends with trailing spaces inside
        /// the literal, which stay in the HTML string.
        /// </summary>
        public static Messages.Contracts.DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
        {
            return new Messages.Contracts.DitaText(
                $"Vægbeslaget er ikke termisk adskilt ({verbraucher_Description}).",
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
        <p class=""p"">{$"For at forhindre uønsket varmeoverførsel fra PWH til PWC anbefales det, at der installeres en monteringsblok med termisk adskillelse.   "}</p>
    </div>
  </body>
</html>",
                nameof(ThermotrennerEinbauEmpfehlung)
                );
        }
        /// <summary>
        /// The factor is followed by "%" in both texts, so "80" yields "(80%)". The method does no
        /// comparison itself; the caller decides when the factor is below 100 and passes the number
        /// without a percent sign.
        /// </summary>
        public static Messages.Contracts.DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            return new Messages.Contracts.DitaText(
                $"Den værdi, som volumenstrømmene for de enkelte anvendelsestyper lægges sammen med, er mindre end 100 % ({Faktor}%).",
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
        <p class=""p"">{$"Den værdi, som volumenstrømmene for de enkelte anvendelsestyper lægges sammen med, er mindre end 100 % ({Faktor}%)."}</p>
    </div>
  </body>
</html>",
                nameof(TrinkwasserFaktorGleichzeitigkeitKleiner100)
                );
        }
        /// <summary>
        /// The component name is wrapped in single quotes in the summary. The page gives only the
        /// instruction to adjust the heat output, so the name does not appear there.
        /// </summary>
        public static Messages.Contracts.DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
        {
            return new Messages.Contracts.DitaText(
                $"Komponenten '{bauteil}' mangler varmeeffekten.",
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
        <p class=""p"">{$"Juster venligst varmeeffekten."}</p>
    </div>
  </body>
</html>",
                nameof(TweMitHeizungsAnbindungOhneLeistung)
                );
        }
        /// <summary>
        /// Both temperatures appear in parentheses in the summary only. The page advises equalizing
        /// the supply temperature of the pipe and the storage tank and using a mixing valve;
        /// neither value is repeated there.
        /// </summary>
        public static Messages.Contracts.DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
        {
            return new Messages.Contracts.DitaText(
                $"Fremløbstemperaturen ved DHW-varmeren ({VorlaufTemperatur}) er lavere end den krævede DHW-temperatur ({PwhTemperatur}).",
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
        <p class=""p"">{$"Udlign fremløbstemperaturen i forsyningsrøret og varmtvandsbeholderen. Brug et blandingsbatteri til at regulere fremløbstemperaturen."}</p>
    </div>
  </body>
</html>",
                nameof(TweVorlaufTemperaturKleinerAlsPwhEntnahme)
                );
        }
        /// <summary>
        /// The component type name appears in single quotes in both texts. The summary ends with a
        /// bracketed tag that the paragraph leaves out, so the two strings differ even though the
        /// sentence is shared.
        /// </summary>
        public static Messages.Contracts.DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            return new Messages.Contracts.DitaText(
                $"Forsyningsledningen til en membranekspansionsbeholder må ikke indeholde komponenter af typen '{bauteilName}' bør ikke medtages. [TELVIRO]",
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
        <p class=""p"">{$"Forsyningsledningen til en membranekspansionsbeholder må ikke indeholde komponenter af typen '{bauteilName}' bør ikke medtages."}</p>
    </div>
  </body>
</html>",
                nameof(TW_AbsperrungVorMag)
                );
        }
        /// <summary>
        /// Takes no input. The summary states that shut-offs are required directly before and after
        /// a separation station and ends with the bracketed tag. The paragraph words the same point
        /// as a recommendation.
        /// </summary>
        public static Messages.Contracts.DitaText TW_AbsperrungVorNachTrennstation()
        {
            return new Messages.Contracts.DitaText(
                "Der skal være afspærringer direkte foran og bagved en frakoblingsstation til vedligeholdelsesarbejde. [TELVIRO]",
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
        <p class=""p"">{$"Telviro anbefaler at planlægge en barriere til vedligeholdelsesarbejde opstrøms og nedstrøms for en adskillelsesstation."}</p>
    </div>
  </body>
</html>",
                nameof(TW_AbsperrungVorNachTrennstation)
                );
        }
        /// <summary>
        /// Takes no input and confirms that all rings get turbulent flow through automatic flushing
        /// units or flushing-relevant consumers. The summary carries the bracketed tag and the
        /// paragraph does not.
        /// </summary>
        public static Messages.Contracts.DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            return new Messages.Contracts.DitaText(
                "Et turbulent flow gennem alle ringe sikres af automatiske skylleanordninger eller skyllerelevante forbrugere. [TELVIRO]",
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
        <p class=""p"">{$"Et turbulent flow gennem alle ringe sikres af automatiske skylleanordninger eller skyllerelevante forbrugere."}</p>
    </div>
  </body>
</html>",
                nameof(TW_AlleRingeTurbulentDurchstroemt)
                );
        }
        /// <summary>
        /// Only the outlet pressure has a unit appended (" hPa"); the two range bounds are shown
        /// bare inside square brackets. For example, "4000", "1500" and "6000" yield
        /// "Udgangstrykket på 4000 hPa ... [Indstillingsområde 1500 - 6000]." The page asks only
        /// for a check of the product settings.
        /// </summary>
        public static Messages.Contracts.DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
        {
            return new Messages.Contracts.DitaText(
                $"Udgangstrykket på {ausgangsdruck} hPa kan ikke indstilles med det valgte produkt. [Indstillingsområde {einstellbereichMin} - {einstellbereichMax}].",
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
        <p class=""p"">{$"Kontroller venligst produktindstillingerne."}</p>
    </div>
  </body>
</html>",
                nameof(TW_DruckmindererHinterdruck)
                );
        }
        /// <summary>
        /// Takes no input and states that the water hardness must be entered, in the start
        /// component or the settings, before the softener can be configured. The summary and
        /// paragraph are identical.
        /// </summary>
        public static Messages.Contracts.DitaText TW_EnthaerterOhneWasserhaerte()
        {
            return new Messages.Contracts.DitaText(
                $"Vandets hårdhed skal indtastes i startkomponenten eller i indstillingerne for at kunne konfigurere blødgøringsanlægget korrekt.",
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
        <p class=""p"">{$"Vandets hårdhed skal indtastes i startkomponenten eller i indstillingerne for at kunne konfigurere blødgøringsanlægget korrekt."}</p>
    </div>
  </body>
</html>",
                nameof(TW_EnthaerterOhneWasserhaerte)
                );
        }
        /// <summary>
        /// The nominal diameter is inserted after "DN for stor" in the summary only. The page
        /// explains that a floor distributor serves a single storey and that the incoming section
        /// must not exceed the manifold inlet size.
        /// </summary>
        public static Messages.Contracts.DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
        {
            return new Messages.Contracts.DitaText(
                $"Nominel diameter DN for stor {teilstreckenNennweite} ved indløbet til gulvfordeleren",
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
        <p class=""p"">{$"Bemærk, at en gulvfordeler kun er beregnet til installation på én etage. Især bør den nominelle diameter på den indgående sektion ikke være større end den nominelle indløbsdiameter på manifolden."}</p>
    </div>
  </body>
</html>",
                nameof(TW_EtagenverteilerFalschEingebaut)
                );
        }
        /// <summary>
        /// Both values get " l/min" appended in the summary, so "30" and "25" yield
        /// "Flowhastigheden på 30 l/min overskrider grænsen for flowhastighed på 25 l/min for ét
        /// indløb." The page asks the user to use both inlets.
        /// </summary>
        public static Messages.Contracts.DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
        {
            return new Messages.Contracts.DitaText(
                $"Flowhastigheden på {förderstromInLtrProMin} l/min overskrider grænsen for flowhastighed på {durchflussMengenBegrenzungInLtrProMin} l/min for ét indløb.",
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
        <p class=""p"">{$"Brug venligst begge indløb."}</p>
    </div>
  </body>
</html>",
                nameof(TW_Fk5_2ZulaeufeAnschliessen)
                );
        }
        public static Messages.Contracts.DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            return new Messages.Contracts.DitaText(
                $"Den første inliner-sektion må kun indgå i et enkelt cirkulationskredsløb.",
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
        <p class=""p"">{$"Tjek venligst tegningen."}</p>
    </div>
  </body>
</html>",
                nameof(TW_InlinerTsInMehrAls1Kreis)
                );
        }
        /// <summary>
        /// The required output is inserted without a unit, despite the parameter name, so any "kW"
        /// must come from the caller. The page advises choosing a larger chiller or connecting one
        /// supplied by the customer.
        /// </summary>
        public static Messages.Contracts.DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
        {
            return new Messages.Contracts.DitaText(
                $"Den valgte køler kan ikke levere det krævede output af {leistungInkW} er ikke tilgængelig.",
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
        <p class=""p"">{$"Vælg en større køler, eller tilslut en køler, som kunden har leveret."}</p>
    </div>
  </body>
</html>",
                nameof(TW_KaelteErzeugerZuKlein)
                );
        }
        /// <summary>
        /// Takes no input and reports a drawing error: no connection was found from the section to
        /// the cold-water chiller. The page asks the user to check the drawing.
        /// </summary>
        public static Messages.Contracts.DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            return new Messages.Contracts.DitaText(
                $"Tegningsfejl: Ingen forbindelse fundet fra sektion til koldtvandskøler.",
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
        <p class=""p"">{$"Tjek venligst tegningen."}</p>
    </div>
  </body>
</html>",
                nameof(TW_KeineVerbindungZuPwcKuehler)
                );
        }
        /// <summary>
        /// The maximum permitted softening appears in the sentence, and the difference follows in
        /// parentheses. The page asks the user to check the sodium content entry and the permitted
        /// limit values; neither number appears there.
        /// </summary>
        public static Messages.Contracts.DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            return new Messages.Contracts.DitaText(
                $"Den maksimalt tilladte blødgøring af {wasserhärteMax} er overskredet ({wasserhärteDifferenz}).",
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
        <p class=""p"">{$"Kontroller angivelsen af natriumindholdet og de tilladte grænseværdier i drikkevandsforordningen."}</p>
    </div>
  </body>
</html>",
                nameof(TW_MaximalZulässigeEnthärtung)
                );
        }
        public static Messages.Contracts.DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            return new Messages.Contracts.DitaText(
                $"PWC-prøvetagningspunkt ved indgangen til {trinkwassererwärmer} ikke tilgængelig. [DIN 1988-200 | afsnit 3.9]",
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
        <p class=""p"">{$"PWC-prøvetagningspunkt ved indløbet til {trinkwassererwärmer} ikke tilgængelig."}</p>
    </div>
  </body>
</html>",
                nameof(TW_PwcProbenahmestelleEintrittTweNichtVorhanden)
                );
        }
        public static Messages.Contracts.DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            return new Messages.Contracts.DitaText(
                $"PWC-prøvetagningspunkt ved indgangen til {trinkwassererwärmer} tilgængelig. [DIN 1988-200 | afsnit 3.9]",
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
        <p class=""p"">{$"PWC-prøvetagningspunkt ved indløbet fra {trinkwassererwärmer} tilgængelig."}</p>
    </div>
  </body>
</html>",
                nameof(TW_PwcProbenahmestelleEintrittTweVorhanden)
                );
        }
    }
}
