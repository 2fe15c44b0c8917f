/*
 * Builds Norwegian-language diagnostic messages for piping, heating, circulation and drainage
 * checks, each returned as a DitaText from a static factory method. Every method passes three
 * values to the DitaText constructor: a one-line summary, a complete HTML page whose single
 * paragraph carries the detail text, and the method's own name taken with nameof as the third
 * value. Arguments arrive as preformatted strings and are spliced in by interpolation, with no
 * parsing, checking or unit handling. The methods share no state and each call builds a new
 * object, so call order does not matter.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both arguments appear in the summary and, through a nested interpolated string, in the
        /// detail paragraph. With Anschlusssituation "X" and Bauteil "Y" both read "Zetaverdien X
        /// av 'Y' kan ikke bestemmes." A null argument is interpolated as an empty string, leaving
        /// empty quotes around the component.
        /// </summary>
        public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
        {
            // The $$ raw string makes only double braces open an interpolation hole, so the single
            // braces of the CSS body rule stay literal text. The content starts with the blank
            // line after the opening quotes, so the page begins with a line break. The closing
            // quotes sit at column zero, so no indentation is removed. Inside the hole, an
            // ordinary $"..." string still interpolates with single braces. Every method below
            // uses this same page shape.
            return new
            (
                $"Zetaverdien {Anschlusssituation} av '{Bauteil}' kan ikke bestemmes.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Zetaverdien {Anschlusssituation} av '{Bauteil}' kan ikke bestemmes."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZetawertVonBauteilKannNichtErmitteltWerden)
           );
        }

        /// <summary>
        /// Takes no arguments. The summary names the problem, while the detail paragraph adds that
        /// the affected sections and their ambient temperatures should be checked.
        /// </summary>
        public static DitaText ZirkulationsSystemUeberfluessig()
        {
            // The hole holds a plain constant literal, so the generated page is identical on every
            // call.
            return new
            (
                "Overflødig sirkulasjonssystem: Kontroller omgivelsestemperaturer og seksjonslengder.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Kontroller de berørte seksjonene og deres omgivelsestemperaturer. Det kan være mulig å unnvære sirkulasjonssystemet."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZirkulationsSystemUeberfluessig)
           );
        }

        /// <summary>
        /// The summary is word for word the same as in ZirkulationszweigOhneVolumenstromPwhc. Only
        /// the detail text, which requires the cold-water sections' average ambient temperature to
        /// be higher than the flow temperature, and the nameof key tell the two apart.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
        {
            // The detail states two conditions: at least one part of the branch must have a length
            // greater than 0, and the temperature condition above must hold.
            return new
            (
                "En sirkulasjonsgren uten sirkulasjonsvolumstrøm er ikke tillatt.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Sørg for at minst én del av sirkulasjonsgrenen har en lengde som er større enn 0. I tillegg må den gjennomsnittlige omgivelsestemperaturen i de sirkulerende kaldtvannsseksjonene være høyere enn turtemperaturen."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZirkulationszweigOhneVolumenstromPwcc)
           );
        }

        /// <summary>
        /// This is the counterpart of the cold-water variant above. Here the detail requires the
        /// hot-water sections' average ambient temperature to be lower than the flow temperature,
        /// and it keeps the same length-greater-than-0 condition.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
        {
            // Because the summary matches the cold-water method exactly, any consumer that needs
            // to tell the two cases apart has to use the third constructor value.
            return new
            (
                "En sirkulasjonsgren uten sirkulasjonsvolumstrøm er ikke tillatt.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Sørg for at minst én del av sirkulasjonsgrenen har en lengde som er større enn 0. I tillegg må den gjennomsnittlige omgivelsestemperaturen i de sirkulerende varmtvannsseksjonene være lavere enn turtemperaturen."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZirkulationszweigOhneVolumenstromPwhc)
           );
        }

        /// <summary>
        /// The summary and the detail repeat the same sentence, so a wording change has to be made
        /// in both literals.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
        {
            return new
            (
                "Radiatorene nedstrøms en sonereguleringsventil skal kobles til med en returskruekobling.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Radiatorene nedstrøms en sonereguleringsventil skal kobles til med en returskruekobling."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZonenregulierVentilFolgtKeineRücklaufverschraubung)
           );
        }

        /// <summary>
        /// This works like the method above: one constant sentence appears twice, with no
        /// arguments.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtThermostatventil()
        {
            return new
            (
                "Uautorisert termostatventil etter sonereguleringsventil.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Uautorisert termostatventil etter sonereguleringsventil."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZonenregulierVentilFolgtThermostatventil)
           );
        }

        /// <summary>
        /// Druckdifferenz is inserted verbatim and no unit is added. With "120 hPa" both texts read
        /// "Utilstrekkelig trykk i en seksjon: 120 hPa mangler." followed by the sentence about
        /// adding the pressure loss of the following sections.
        /// </summary>
        public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
        {
            // The detail hole uses a nested interpolated string, which is needed here because it
            // references the parameter.
            return new
            (
                $"Utilstrekkelig trykk i en seksjon: {Druckdifferenz} mangler. Trykktapet i de påfølgende seksjonene kan også legges til.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Utilstrekkelig trykk i en seksjon: {Druckdifferenz} mangler. Trykktapet i de påfølgende seksjonene kan også legges til."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuGeringerDruckInTeilstrecke)
           );
        }

        /// <summary>
        /// Only mindestWertDruckGefaelle reaches both texts; medium and Fliessweg appear only in
        /// the summary, and mittleresDruckGefaelle appears only in the summary. The detail appends
        /// " hPa/m" after the minimum value while the summary does not. With "8", the summary ends
        /// "Minimumsverdi: 8." and the detail suggests raising the value "til 8 hPa/m".
        /// </summary>
        public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle)
        {
            // The \r\n escapes inside the hole string become real CR LF characters in the page.
            // The <ul> and <li> markup is part of that string, so the paragraph carries a
            // three-item list. The leading and embedded runs of spaces are kept as written.
            return new
            (
                $"Den gjennomsnittlige trykkgradienten på {mittleresDruckGefaelle} som er angitt i alternativene under \"Sirkulasjon/{medium}\", kan ikke opprettholdes i strømningsbanen {Fliessweg}. Minimumsverdi: {mindestWertDruckGefaelle}.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"     Vennligst sjekk     <ul>\r\n  <li>om nominelle bredder er definert i sirkulasjonen.</li>\r\n  <li>om det er mulig å øke verdien for gjennomsnittlig trykkfall til {mindestWertDruckGefaelle} hPa/m.         Vær oppmerksom på at dette tiltaket vil øke pumpetrykket tilsvarende.</li>\r\n  <li>om det er mulig å øke verdien for maksimal strømningshastighet i sirkulasjonen.</li>\r\n</ul>"}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuGeringerDruckInTwZirkulationsFliessweg)
           );
        }

        /// <summary>
        /// All three arguments are used only in the summary, in this order: minimum flow pressure,
        /// flow path, missing pressure. The detail is a fixed seven-item checklist that does not
        /// vary with the input.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
        {
            // The hole holds a non-interpolated literal, so its \r\n escapes still become line
            // breaks in the page, but the list never contains argument values.
            return new
            (
                $"Minste strømningstrykk på {MinimalerFliessDruck} er ikke nådd i strømningsveien {Fliessweg}. {FehlenderDruck} mangler.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"     Vennligst sjekk     <ul>\r\n  <li>trykktapene i strømningsbanen</li>\r\n  <li>minimum forsyningstrykk pmin(V)</li>\r\n  <li>lengden på strømningsveien (juster om nødvendig delstrekningslengdene til virkeligheten)</li>\r\n  <li>rørnettets geometri (midtre mating i rørnettstrukturen er å foretrekke)</li>\r\n  <li>kravet til minste strømningstrykk ved hydraulisk ugunstige tappesteder</li>\r\n  <li>innstillingene for maksimalt trykktap for apparater i designalternativene</li>\r\n  <li>om det er behov for et trykkforsterkningssystem (DEA)</li>\r\n</ul>"}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg)
           );
        }

        /// <summary>
        /// The product's velocity and the maximum velocity appear in both texts in the same
        /// positions, with no units added. With "2.5 m/s" and "2.0 m/s" the sentence reports 2.5
        /// m/s as greater than 2.0 m/s.
        /// </summary>
        public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
        {
            return new
            (
                $"Strømningshastigheten {fließGeschwindigkeitProdukt} i fordeleren er større enn den maksimalt tillatte strømningshastigheten {maxFließGeschwindigkeit}.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Strømningshastigheten {fließGeschwindigkeitProdukt} i fordeleren er større enn den maksimalt tillatte strømningshastigheten {maxFließGeschwindigkeit}."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuGrosseFliessGeschwInVerteiler)
           );
        }

        /// <summary>
        /// The text places gewuenschteNennweite before hydrantenTyp, which is the reverse of the
        /// parameter order, and it writes "DN " in front of the diameter itself. Passing "80" and
        /// type "H" therefore yields "minst DN 80 for hydrantrøret H".
        /// </summary>
        public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
        {
            return new
            (
                $"Nominell diameter for liten. Det kreves et rør i minst DN {gewuenschteNennweite} for hydrantrøret {hydrantenTyp}.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Nominell diameter for liten. Det kreves et rør i minst DN {gewuenschteNennweite} for hydrantrøret {hydrantenTyp}."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuKleineNennweiteFuerHydrantenLeitung)
           );
        }

        /// <summary>
        /// The maximum length comes first and the current length second, both inserted verbatim
        /// into identical summary and detail sentences. The caller supplies any unit.
        /// </summary>
        public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
        {
            return new
            (
                $"Røret fra varmegeneratoren til sikkerhetsventilen kan maksimalt være {maximaleLaenge} langt. Nåværende lengde: {aktuelleLaenge}.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Røret fra varmegeneratoren til sikkerhetsventilen kan maksimalt være {maximaleLaenge} langt. Nåværende lengde: {aktuelleLaenge}."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuleitungSicherheitsVentilZuLang)
           );
        }

        /// <summary>
        /// A constant message with matching summary and detail text.
        /// </summary>
        public static DitaText ZuvieleBauteileAnTStueck()
        {
            return new
            (
                "Kun én komponent kan kobles til T-stykke-tilkoblingen.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Kun én komponent kan kobles til T-stykke-tilkoblingen."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleBauteileAnTStueck)
           );
        }

        /// <summary>
        /// A constant message; the same sentence is used for both the summary and the detail.
        /// </summary>
        public static DitaText ZuvieleBypassLeitungen()
        {
            return new
            (
                "Maksimalt ett bypass-rør kan kobles til en fremløpsseksjon.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Maksimalt ett bypass-rør kan kobles til en fremløpsseksjon."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleBypassLeitungen)
           );
        }

        /// <summary>
        /// The summary demands exactly one diaphragm expansion vessel, and the detail explains that
        /// this applies when there is only one heat generator. ZuvieleHzMagsMehrkessel covers the
        /// case where the required count is passed in.
        /// </summary>
        public static DitaText ZuvieleHzMags()
        {
            return new
            (
                "Det kreves nøyaktig 1 membranekspansjonskar i distribusjonssystemet.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"For et distribusjonssystem med kun 1 varmegenerator kreves det kun 1 ekspansjonskar."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleHzMags)
           );
        }

        /// <summary>
        /// BenötigteAnzahlMags is used only in the summary. With "3" it reads "nøyaktig 3
        /// membranekspansjonskar".
        /// </summary>
        public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
        {
            // The detail string carries a $ prefix but has no holes, so it is constant: one vessel
            // per heat generator plus one for the rest of the network.
            return new
            (
                $"Det må tegnes inn nøyaktig {BenötigteAnzahlMags} membranekspansjonskar i distribusjonssystemet.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Det kreves ett ekspansjonskar for hver varmegenerator. Det kreves også ett ekspansjonskar for resten av distribusjonsnettverket."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleHzMagsMehrkessel)
           );
        }

        /// <summary>
        /// A constant message; the summary and detail are identical.
        /// </summary>
        public static DitaText ZuvieleHzSicherheitsVentile()
        {
            return new
            (
                "Det kan maksimalt trekkes ut 1 sikkerhetsventil per hydraulisk distribusjonssystem.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Det kan maksimalt trekkes ut 1 sikkerhetsventil per hydraulisk distribusjonssystem."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleHzSicherheitsVentile)
           );
        }

        /// <summary>
        /// The summary refers to the two largest PWH consumers per dwelling unit, and the detail
        /// tells the user how to exclude the others.
        /// </summary>
        public static DitaText ZuVieleMischverbraucherHinterThermostation()
        {
            // The escaped quotes in the hole literal become plain double quotes in the HTML. The
            // leading and trailing spaces of the literal are kept inside the paragraph.
            return new
            (
                "For å redusere effektbehovet anbefaler VDI-retningslinje 2072 at bare de to største PWH-forbrukerne per boenhet tas i betraktning.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"   Sett de andre forbrukerne til \"ignorer\" strømningsberegning, eller bruk hurtigfunksjonen \"Fix\" for å kun ta hensyn til de to største PWH-forbrukerne.    "}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuVieleMischverbraucherHinterThermostation)
           );
        }

        /// <summary>
        /// A constant message; both texts are the same sentence, which has no final period.
        /// </summary>
        public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
        {
            return new
            (
                "Det er for mange reguleringsventiler i et forsyningsområde",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Det er for mange reguleringsventiler i et forsyningsområde"}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleRegulierventileInVersorgungsbereich)
           );
        }

        /// <summary>
        /// A constant message with identical summary and detail.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass()
        {
            return new
            (
                "Maksimalt to returstrømsseksjoner kan kobles til blandebatteriets bypass.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Maksimalt to returstrømsseksjoner kan kobles til blandebatteriets bypass."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleRuecklaeufeAnBypass)
           );
        }

        /// <summary>
        /// A constant message with identical summary and detail.
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen()
        {
            return new
            (
                "For mange ugyldige ringrør gjenkjent.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"For mange ugyldige ringrør gjenkjent."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuVieleUngueltigeRingleitungen)
           );
        }

        /// <summary>
        /// A constant message with identical summary and detail.
        /// </summary>
        public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
        {
            return new
            (
                "En bypass-strømningsseksjon kan etterfølges av maksimalt én strømningsseksjon.",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"En bypass-strømningsseksjon kan etterfølges av maksimalt én strømningsseksjon."}}</p>
    </div>
  </body>
</html>
""",
                nameof(ZuvieleVorlaufTeilstreckenImBypass)
           );
        }

        /// <summary>
        /// The summary shows the allowed range and the measured value in parentheses. With "0.7",
        /// "2.3" and "2.8" it reads "området 0.7 - 2.3 (2.8)". The detail repeats only the two
        /// bounds, so fließgeschwindigkeit is absent from the page.
        /// </summary>
        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
        {
            return new
            (
                $"Strømningshastigheten er utenfor det tillatte området {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | Paragraf 6.1]",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"I tillegg til dimensjonene som er spesifisert i EN 12056-2, må det tas hensyn til at strømningshastigheten i trykkrøret ikke må falle under {geschwMin} eller overstige {geschwMax}."}}</p>
    </div>
  </body>
</html>
""",
                nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen)
           );
        }

        /// <summary>
        /// Takes no arguments. The summary is a short label with a standard reference, while the
        /// detail states where the pressure pipe may and may not be connected.
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
        {
            return new
            (
                "Tillatt tilkobling av trykkrøret. [DIN EN 12056-4 | avsnitt 5.2]",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Trykkrørene til avløpsløftestasjoner må ikke kobles til nedløpsrør for avløpsvann, men må alltid kobles til det luftede jordrøret eller oppsamlingsrøret."}}</p>
    </div>
  </body>
</html>
""",
                nameof(AW_DruckleitungInunbelüftetemAnschluss)
           );
        }

        /// <summary>
        /// The detail paragraph holds only a generic request to check the drawing; the specific
        /// rule appears only in the summary.
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze()
        {
            return new
            (
                "Trykkrøret til avløpsløfteenheten må føres med bunnen av tilbakestrømningssløyfen minst over tilbakestrømningsnivået. [DIN EN 12056-4 | Paragraf 5.2]",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Vennligst sjekk tegningen."}}</p>
    </div>
  </body>
</html>
""",
                nameof(AW_DruckleitungunterhalbRSEgrenze)
           );
        }

        /// <summary>
        /// Both arguments appear only in the summary, as the limit followed by the total length in
        /// parentheses. The detail string has a $ prefix but no holes, so it is constant.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
        {
            return new
            (
                $"Et ventilert individuelt tilkoblingsrør må ikke være lengre enn {laengemax} ({gesamtlaenge}). [DIN 1986-100 | avsnitt 14.1.3.2]",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Kontroller utformingen av rørnettet."}}</p>
    </div>
  </body>
</html>
""",
                nameof(AW_EinzelanschlussleitungLaengeBelueftet)
           );
        }

        /// <summary>
        /// laengemax and gesamtlaenge go only into the summary, and laengemaxbelueftet goes only
        /// into the detail. With "4 m", "5 m" and "10 m" the summary cites the 4 m limit and 5 m
        /// total, and the page says ventilation allows up to 10 m.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            // The \t escape in the nested interpolated string puts a real tab character at the
            // start of the paragraph, together with the surrounding spaces.
            return new
            (
                $"Et uventilert individuelt tilkoblingsrør må ikke være lengre enn {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraf 14.1.3.1]",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$" \t  Kontroller rørnettverkets utforming. Lengden kan forlenges til {laengemaxbelueftet} ved å ventilere det individuelle tilkoblingsrøret.   "}}</p>
    </div>
  </body>
</html>
""",
                nameof(AW_EinzelanschlussleitungLaengeUnbelueftet)
           );
        }

        /// <summary>
        /// A constant message; the summary states the requirement with its reference, and the
        /// detail rephrases it as a connection to be made on each floor.
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            return new
            (
                "Et direkte sekundært ventilasjonssystem må kobles til fallrøret i hver etasje. [DIN EN 12056-2 | punkt 4.3.2]",
                $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Det må opprettes en forbindelse mellom nedløpsrøret og den direkte sekundærventilasjonen i hver etasje."}}</p>
    </div>
  </body>
</html>
""",
                nameof(AW_FallleitungAnschlussDirekteNebenlüftung)
           );
        }
    }
}
