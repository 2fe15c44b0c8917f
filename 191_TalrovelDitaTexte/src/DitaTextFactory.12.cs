/*
 * Builds message objects for plumbing and heating design checks, with one static factory method
 * per message and each call returning a new DitaText. Every method formats a one-line summary,
 * wraps a detail text in a fixed HTML page through a nested string.Format, and passes its own
 * method name as a literal third argument. The methods share no fields or state, so they can be
 * called in any order. Caller values arrive as format arguments, so braces inside them are not
 * read as placeholders. A null argument formats as an empty string.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Creates a test message. The summary shows both values in order: name "X" and vorname "Y"
        /// give "...Name='X', Vorname='Y'.". The third argument is the literal "Test_Message",
        /// written out rather than produced with nameof, so renaming the method does not change it.
        /// </summary>
        public static DitaText Test_Message(string name, string vorname)
        {
            // In the outer HTML template, the doubled braces around the CSS rule come out as
            // single braces. An unpaired brace anywhere in that template makes string.Format throw
            // FormatException, so keep the doubling when editing the style line. In the verbatim
            // string, doubled quotes become single attribute quotes.
            return new DitaText(
                string.Format("Dette er en testmelding: Name='{0}', Vorname='{1}'.", name, vorname),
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
</html>", string.Format(@"       Merk: Rekkefølgen på argumentene er bevisst forskjellig fra den engelske versjonen.     ", name, vorname)),
                "Test_Message"
                );
        }

        /// <summary>
        /// Reports a TGA number that is not unique. The same argument is formatted into both the
        /// summary and the detail paragraph, so the two texts read the same.
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
        {
            // Each template holds only {0} and each call passes one value. Adding a {1} to either
            // template would make the call throw FormatException.
            return new DitaText(
                string.Format("TGA-nummeret {0} er ikke unikt.", TgaNummer),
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
</html>", string.Format(@"TGA-nummeret {0} er ikke unikt.", TgaNummer)),
                "TgaNummerNichtEindeutig"
                );
        }

        /// <summary>
        /// Takes no parameters, so the summary and the detail text are fixed for every call.
        /// </summary>
        public static DitaText ThermostationDruckverlustUeberschritten()
        {
            // The summary is passed as a plain literal without string.Format, so braces in it
            // would stay literal. The detail text still goes through the inner string.Format with
            // no arguments, where any placeholder or single brace would throw.
            return new DitaText(
                "Maksimalt trykktap i den flate overføringsstasjonen overskrides",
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
</html>", string.Format(@"Maksimalt trykktap i den flate overføringsstasjonen overskrides")),
                "ThermostationDruckverlustUeberschritten"
                );
        }

        /// <summary>
        /// The entry temperature and the required PWH temperature arrive as preformatted strings.
        /// This method does no comparison or unit handling; it only places the two values in the
        /// texts.
        /// </summary>
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
        {
            // In both texts {0} takes eintrittstemperatur and {1} takes pwhtemperatur. Passing the
            // arguments in the other order swaps the numbers in both texts at once. The detail
            // sentence also tells the user where to correct the value.
            return new DitaText(
                string.Format("Innløpstemperaturen for kaldtvann til den flate overføringsstasjonen ({0}) er høyere enn den nødvendige PWH-temperaturen ({1}).", eintrittstemperatur, pwhtemperatur),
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
</html>", string.Format(@"Innløpstemperaturen for kaldtvann til den flate overføringsstasjonen ({0}) er høyere enn den påkrevde PWH-temperaturen ({1}). Korriger temperaturen ved varmegeneratoren.", eintrittstemperatur, pwhtemperatur)),
                "ThermostationEintrittsTemperaturGroesserAustritt"
                );
        }

        /// <summary>
        /// The required output arrives as text, so any unit must already be part of the string.
        /// </summary>
        public static DitaText ThermostationLeistungUeberschritten(string leistung)
        {
            // The summary places leistung at {0}. The detail paragraph holds the advice sentence,
            // which is formatted through the inner call like every other detail text.
            return new DitaText(
                string.Format("Den valgte flateoverføringsstasjonen kan ikke dekke den nødvendige produksjonen av {0}.", leistung),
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
</html>", string.Format(@"Vennligst del produksjonen mellom flere enheter eller reduser varmtvannsproduksjonen.", leistung)),
                "ThermostationLeistungUeberschritten"
                );
        }

        /// <summary>
        /// bauteil names the component that is missing a peak flow rate.
        /// </summary>
        public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
        {
            // The summary inserts bauteil at {0}. The detail paragraph explains the value that is
            // assumed when no peak flow is entered.
            return new DitaText(
                string.Format("Det ble ikke lagt inn noen toppstrømningshastighet i {0}.", bauteil),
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
</html>", string.Format(@"Det ble ikke lagt inn noen toppstrømningshastighet i den flate overføringsstasjonen. Derfor er det beregnet en drikkevannseffekt på 35 kW i henhold til VDI 2072.", bauteil)),
                "ThermostationOhneSpitzendurchfluss"
                );
        }

        /// <summary>
        /// Compares two flow values supplied as text. For example, "12" and "9" give
        /// "...uttaksvolumstrømmen (12, maks. 9)." in the summary.
        /// </summary>
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
        {
            // The detail template contains a <ul> list. It has no braces, so it passes through the
            // inner string.Format unchanged and ends up inside the <p> element of the page.
            return new DitaText(
                string.Format("PWH-toppvolumstrømmen ved den flate overføringsstasjonen er større enn den maksimale uttaksvolumstrømmen ({0}, maks. {1}).", spitzenvolumenstrom, entnahmevolumenstrom),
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
</html>", string.Format(@"Vennligst sjekk     <ul>
  <li>den valgte hjemmeoverføringsstasjonen og den tillatte uttaksmengden</li>
  <li>uttaksvolumstrømmene PWH</li>
  <li>rørledningen</li>
</ul>", spitzenvolumenstrom, entnahmevolumenstrom)),
                "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom"
                );
        }

        /// <summary>
        /// Takes no parameters. Both texts are fixed sentences about the fluid type.
        /// </summary>
        public static DitaText ThermostationUnzulaessigesFluid()
        {
            // The summary goes through string.Format with no arguments, so it comes out unchanged.
            // In the detail text, doubled quotes in the verbatim string produce quotation marks
            // around the fluid name.
            return new DitaText(
                string.Format("Den flate overføringsstasjonen kan bare brukes med vann."),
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
</html>", string.Format(@"Den flate overføringsstasjonen kan kun brukes med vann. Angi ""Vann"" som væske i oppvarmingsalternativene.")),
                "ThermostationUnzulaessigesFluid"
                );
        }

        /// <summary>
        /// The flow temperature and the required PWH temperature are shown as given, with no
        /// parentheses around them, unlike the similar entry-temperature message.
        /// </summary>
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
        {
            // Both templates use {0} for vorlauftemperatur and {1} for pwhtemperatur. The detail
            // text repeats the summary and adds a request to raise the generator temperature.
            return new DitaText(
                string.Format("Fremløpstemperaturen i varmekretsen {0} er lavere enn den nødvendige PWH-temperaturen {1}.", vorlauftemperatur, pwhtemperatur),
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
</html>", string.Format(@"Fremløpstemperaturen til varmekretsen {0} er lavere enn den nødvendige PWH-temperaturen {1}. Vennligst øk temperaturen på varmegeneratoren.", vorlauftemperatur, pwhtemperatur)),
                "ThermostationVorlaufKleinerPwhTemperatur"
                );
        }

        /// <summary>
        /// Takes no parameters. Both texts are fixed and concern a circulation pipe that is not
        /// connected.
        /// </summary>
        public static DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            // The detail text begins with a sentence and then a <ul> list. Inside it, doubled
            // quotes produce quotation marks around the component name, and no braces appear, so
            // the inner format call passes the text through unchanged.
            return new DitaText(
                string.Format("Det ble tegnet inn en flat overføringsstasjon med sirkulasjon, men ingen sirkulasjonsrør var tilkoblet."),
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
</html>", string.Format(@"Vær oppmerksom på følgende       <ul>
  <li>Ved å bruke komponenten ""Leilighetsoverføringsstasjon med sirkulasjonstilkobling"" inkluderes en pumpe automatisk i masseuttrekket.</li>
</ul>")),
                "ThermostationZirkulationNichtAngeschlossen"
                );
        }

        /// <summary>
        /// Takes no parameters. The summary and the detail paragraph carry the same sentence about
        /// where the valve sits.
        /// </summary>
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            // Both texts are fixed, so each call yields identical content. Only a new DitaText
            // instance is created per call.
            return new DitaText(
                string.Format("Termostatventilen er ikke plassert i samme seksjon (tilkoblingsrør) som den tilhørende radiatoren."),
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
</html>", string.Format(@"Termostatventilen er ikke plassert i samme seksjon (tilkoblingsrør) som den tilhørende radiatoren.")),
                "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke"
                );
        }

        /// <summary>
        /// A success message. The minimum and maximum authority arrive as bare numbers, because the
        /// template itself adds the hyphen and the percent sign.
        /// </summary>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            // For example, "25" and "50" give "...autoritetsområdet 25-50%.". A value that already
            // ends in % would show the sign twice, as in "25%-50%%".
            return new DitaText(
                string.Format("Alle termostatventiler er i autoritetsområdet {0}-{1}%.", autoritaetMin, autoritaetMax),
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
</html>", string.Format(@"Alle termostatventiler er i autoritetsområdet {0}-{1}%.", autoritaetMin, autoritaetMax)),
                "ThermostatVentileInAutoritaetsBereich_Success"
                );
        }

        /// <summary>
        /// Takes no parameters. The summary states that the block is incomplete, and the detail
        /// asks for the second half.
        /// </summary>
        public static DitaText ThermotrennerBlockNichtVollstaendig()
        {
            // The summary literal has no trailing period, unlike most other summaries, and
            // string.Format with no arguments leaves it as written.
            return new DitaText(
                string.Format("Blokken for montering av termisk separator er ikke fullført"),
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
</html>", string.Format(@"Vennligst fullfør den andre halvdelen av blokken for montering av termisk separator.")),
                "ThermotrennerBlockNichtVollstaendig"
                );
        }

        /// <summary>
        /// verbraucher_Description is shown in parentheses after the summary sentence, e.g. "D"
        /// gives "...termisk adskilt (D).".
        /// </summary>
        public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
        {
            // The detail template is a fixed recommendation that ends in trailing spaces. Those
            // spaces are kept in the output.
            return new DitaText(
                string.Format("Veggbeslaget er ikke termisk adskilt ({0}).", verbraucher_Description),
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
</html>", string.Format(@"For å forhindre uønsket varmeoverføring fra PWH til PWC, anbefales det at det planlegges en monteringsblokk med termisk skille.   ", verbraucher_Description)),
                "ThermotrennerEinbauEmpfehlung"
                );
        }

        /// <summary>
        /// Faktor is expected without a percent sign, because the template adds " %". For example,
        /// "80" gives "...mindre enn 100 % (80 %).".
        /// </summary>
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            // The summary and the detail paragraph use the same template, so both show the factor
            // in the same place.
            return new DitaText(
                string.Format("Verdien som volumstrømmene for de enkelte brukstypene beregnes med, er mindre enn 100 % ({0} %).", Faktor),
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
</html>", string.Format(@"Verdien som volumstrømmene for de enkelte brukstypene beregnes med, er mindre enn 100 % ({0} %).", Faktor)),
                "TrinkwasserFaktorGleichzeitigkeitKleiner100"
                );
        }

        /// <summary>
        /// bauteil is the component whose heating output is missing. It is shown in single quotes
        /// in the summary.
        /// </summary>
        public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
        {
            // For example, bauteil "T1" gives "Varmekapasiteten mangler i komponenten 'T1'.". The
            // detail paragraph is a short fixed request.
            return new DitaText(
                string.Format("Varmekapasiteten mangler i komponenten '{0}'.", bauteil),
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
</html>", string.Format(@"Vennligst juster varmeeffekten.", bauteil)),
                "TweMitHeizungsAnbindungOhneLeistung"
                );
        }

        /// <summary>
        /// Two temperatures arrive as text. The summary shows each one in parentheses, flow
        /// temperature first and required hot-water temperature second.
        /// </summary>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
        {
            // {0} takes VorlaufTemperatur and {1} takes PwhTemperatur. The detail paragraph gives
            // fixed advice about the supply pipe and a mixing valve.
            return new DitaText(
                string.Format("Fremløpstemperaturen ved varmtvannsberederen ({0}) er lavere enn den nødvendige varmtvannstemperaturen ({1}).", VorlaufTemperatur, PwhTemperatur),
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
</html>", string.Format(@"Vennligst utjevn fremløpstemperaturen i tilførselsrøret og varmtvannsberederen. Bruk et blandebatteri for å regulere fremløpstemperaturen.", VorlaufTemperatur, PwhTemperatur)),
                "TweVorlaufTemperaturKleinerAlsPwhEntnahme"
                );
        }

        /// <summary>
        /// bauteilName is the type of component that is not allowed in the feed line. It is shown
        /// in single quotes in both texts.
        /// </summary>
        public static DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            // The summary ends in a bracketed tag that the detail paragraph leaves out. Apart from
            // that tag, both texts insert bauteilName the same way.
            return new DitaText(
                string.Format("Tilførselsledningen til et membranekspansjonskar skal ikke inneholde noen komponenter av typen '{0}'. [TELVIRO]", bauteilName),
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
</html>", string.Format(@"Tilførselsledningen til et membranekspansjonskar skal ikke inneholde noen komponenter av typen '{0}'.", bauteilName)),
                "TW_AbsperrungVorMag"
                );
        }

        /// <summary>
        /// Takes no parameters. It produces a maintenance recommendation for shutoffs on both sides
        /// of a station.
        /// </summary>
        public static DitaText TW_AbsperrungVorNachTrennstation()
        {
            // The summary keeps its bracketed tag. The detail paragraph has different wording and
            // no tag.
            return new DitaText(
                string.Format("For vedlikeholdsarbeid må det være avstengninger direkte oppstrøms og nedstrøms en fordelingsstasjon. [TELVIRO]"),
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
</html>", string.Format(@"Telviro anbefaler at det planlegges en barriere foran og bak en separasjonsstasjon for vedlikeholdsarbeid.")),
                "TW_AbsperrungVorNachTrennstation"
                );
        }

        /// <summary>
        /// Takes no parameters. The summary and the detail carry the same sentence, with the tag
        /// only in the summary.
        /// </summary>
        public static DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            // Because every text is fixed, string.Format with no arguments returns each literal
            // unchanged.
            return new DitaText(
                string.Format("En turbulent strømning gjennom alle ringene sikres ved hjelp av automatiske spyleanordninger eller spylerelevante forbrukere. [TELVIRO]"),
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
</html>", string.Format(@"En turbulent strømning gjennom alle ringene sikres ved hjelp av automatiske spyleanordninger eller spylerelevante forbrukere.")),
                "TW_AlleRingeTurbulentDurchstroemt"
                );
        }

        /// <summary>
        /// Three values arrive as text: the requested outlet pressure and the bounds of the setting
        /// range. The template adds "hPa" after the pressure, so that value must be a bare number.
        /// </summary>
        public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
        {
            // For example, "6000", "1500" and "5500" give "Utgangstrykket på 6000 hPa ...
            // [Innstillingsområde 1500 - 5500].". The detail paragraph is a fixed request to check
            // the settings.
            return new DitaText(
                string.Format("Utgangstrykket på {0} hPa kan ikke stilles inn med det valgte produktet. [Innstillingsområde {1} - {2}].", ausgangsdruck, einstellbereichMin, einstellbereichMax),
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
</html>", string.Format(@"Kontroller produktinnstillingene.", ausgangsdruck, einstellbereichMin, einstellbereichMax)),
                "TW_DruckmindererHinterdruck"
                );
        }

        /// <summary>
        /// Takes no parameters. The message concerns water hardness that has not been entered for
        /// the softening system.
        /// </summary>
        public static DitaText TW_EnthaerterOhneWasserhaerte()
        {
            // The summary and the detail paragraph are the same sentence, each passed through
            // string.Format with no arguments.
            return new DitaText(
                string.Format("For korrekt dimensjonering av avherdingssystemet må vannets hardhet legges inn i startkomponenten eller i alternativene."),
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
</html>", string.Format(@"For korrekt dimensjonering av avherdingssystemet må vannets hardhet legges inn i startkomponenten eller i alternativene.")),
                "TW_EnthaerterOhneWasserhaerte"
                );
        }

        /// <summary>
        /// teilstreckenNennweite is the nominal size of the incoming section. It is shown after the
        /// "DN" text that the template supplies.
        /// </summary>
        public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
        {
            // For example, "32" gives "Nominell diameter DN 32 for stor...". The summary has no
            // final period, and the detail paragraph explains the installation rule in fixed text.
            return new DitaText(
                string.Format("Nominell diameter DN {0} for stor ved innløpet til etasjefordeleren", teilstreckenNennweite),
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
</html>", string.Format(@"Vær oppmerksom på at en etasjefordeler kun er beregnet for installasjon i en etasje. Den nominelle diameteren på den innkommende delen må ikke være større enn den nominelle innløpsdiameteren til fordeleren.", teilstreckenNennweite)),
                "TW_EtagenverteilerFalschEingebaut"
                );
        }

        /// <summary>
        /// Two flow rates arrive as text, and the template itself adds "l/min" after each one.
        /// </summary>
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
        {
            // For example, "40" and "25" give "Strømningshastigheten på 40 l/min overskrider
            // strømningshastighetsgrensen på 25 l/min for ett inntak.". The detail paragraph asks
            // the user to use both inlets.
            return new DitaText(
                string.Format("Strømningshastigheten på {0} l/min overskrider strømningshastighetsgrensen på {1} l/min for ett inntak.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin),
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
</html>", string.Format(@"Vennligst bruk begge innløpene.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin)),
                "TW_Fk5_2ZulaeufeAnschliessen"
                );
        }

        /// <summary>
        /// Takes no parameters. The message concerns an inliner section that appears in more than
        /// one circulation circuit.
        /// </summary>
        public static DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            // The detail paragraph is a short fixed request to check the drawing. The same
            // sentence is used by the cooler-connection message.
            return new DitaText(
                string.Format("Den første inlinerseksjonen kan bare inkluderes i en enkelt sirkulasjonskrets."),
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
</html>", string.Format(@"Vennligst sjekk tegningen.")),
                "TW_InlinerTsInMehrAls1Kreis"
                );
        }

        /// <summary>
        /// leistungInkW is inserted as given. The template adds no unit, so any "kW" must already
        /// be part of the string.
        /// </summary>
        public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
        {
            // The summary places the required capacity at {0}. The detail paragraph offers two
            // fixed alternatives for the chiller.
            return new DitaText(
                string.Format("Den valgte kjølemaskinen kan ikke levere den nødvendige kapasiteten på {0}.", leistungInkW),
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
</html>", string.Format(@"Velg en større kjølemaskin, eller koble til en kjølemaskin levert av kunden.", leistungInkW)),
                "TW_KaelteErzeugerZuKlein"
                );
        }

        /// <summary>
        /// Takes no parameters. It reports a drawing error where a section has no connection to the
        /// cold-water cooler.
        /// </summary>
        public static DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            // The summary begins with a fixed prefix that marks the message as a drawing error.
            // The detail text matches the one used by the inliner-section message.
            return new DitaText(
                string.Format("Tegningsfeil: Ingen forbindelse funnet mellom seksjon og kaldtvannskjøler."),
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
</html>", string.Format(@"Vennligst sjekk tegningen.")),
                "TW_KeineVerbindungZuPwcKuehler"
                );
        }

        /// <summary>
        /// wasserhärteMax is the allowed softening limit and wasserhärteDifferenz is the value that
        /// exceeds it. Both are shown as given.
        /// </summary>
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            // For example, "10" and "12" give "Den maksimalt tillatte mykningen på 10 er
            // overskredet (12).". The detail paragraph points to the sodium entry and the limit
            // values.
            return new DitaText(
                string.Format("Den maksimalt tillatte mykningen på {0} er overskredet ({1}).", wasserhärteMax, wasserhärteDifferenz),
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
</html>", string.Format(@"Kontroller oppføringen av natriuminnholdet og de tillatte grenseverdiene i drikkevannsforordningen.", wasserhärteMax, wasserhärteDifferenz)),
                "TW_MaximalZulässigeEnthärtung"
                );
        }

        /// <summary>
        /// trinkwassererwärmer names the heater whose inlet has no PWC sampling point. It appears
        /// in both the summary and the detail paragraph.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // The summary appends a bracketed reference after the sentence, and the detail
            // paragraph leaves it out. In both texts {0} receives the heater name, e.g. "H1" gives
            // "...ved innløpet til H1 ikke tilgjengelig.".
            return new DitaText(
                string.Format("PWC-prøvetakingspunkt ved innløpet til {0} ikke tilgjengelig. [DIN 1988-200 | avsnitt 3.9]", trinkwassererwärmer),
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
</html>", string.Format(@"PWC-prøvetakingspunkt ved innløpet til {0} ikke tilgjengelig.", trinkwassererwärmer)),
                "TW_PwcProbenahmestelleEintrittTweNichtVorhanden"
                );
        }
    }
}
