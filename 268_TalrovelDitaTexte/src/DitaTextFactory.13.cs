/*
 * Builds DitaText messages about cooling systems, pipes, fittings and product lookups. Each
 * message comes from a static method that takes the values to report as already formatted strings.
 * Every method follows the same path: it interpolates its arguments into a Danish plain-text
 * sentence, puts a paragraph into a fixed HTML page that links commonltr.css and sets a 10pt Segoe
 * UI body style, and passes both, with a key string equal to the method's own name, to the
 * DitaText constructor. The methods share no state and can be called in any order; each call
 * creates a new DitaText. In most methods the HTML paragraph repeats the plain text, but several
 * put a different hint or rule there instead.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    // Encapsulates all key Dita texts used throughout BauKTS.
    // This class solely assembles textual content.
    // It contains no business logic, no validation rules, and no error classification logic.
    // Responsibilities are strictly limited to composing the predefined message texts.
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a mixer whose given supply temperature is below the temperature at its inlet.
        /// Both values go in as preformatted strings, so units and decimals come from the caller.
        /// For example, "6 °C" and "8 °C" give "...fremløbstemperatur 6 °C i mixeren er lavere end
        /// temperaturen 8 °C..." in both the plain text and the HTML paragraph.
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            // The first argument is the plain text, the second a whole HTML page and the third the
            // key. The page is a verbatim interpolated string: quotes are doubled to stay literal,
            // and the CSS braces are doubled so they are not read as interpolation holes. The
            // paragraph is a nested interpolated string inside a single hole. The page starts with
            // a line break because the literal begins right after $@". A null argument is
            // interpolated as an empty string in both texts, so it does not throw.
            return new DitaText(
                $"Den specificerede fremløbstemperatur {mischerTemperatur} i mixeren er lavere end temperaturen {vorlaufTemperatur} ved blanderens indgang.",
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
        <p class=""p"">{$"Den specificerede fremløbstemperatur {mischerTemperatur} i mixeren er lavere end temperaturen {vorlaufTemperatur} ved blanderens indgang."}</p>
    </div>
  </body>
</html>",
                "KaelteMischerVorlaufTemperaturZuKlein"
            );
        }

        /// <summary>
        /// The text adds the percent sign itself, so the caller passes only the number: "85" gives
        /// "Kølegeneratoren dækker 85% af det maksimale behov.", and "85%" would print "85%%". The
        /// plain text and the HTML paragraph are identical.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            return new DitaText(
                $"Kølegeneratoren dækker {anteilInProzent}% af det maksimale behov.",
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
        <p class=""p"">{$"Kølegeneratoren dækker {anteilInProzent}% af det maksimale behov."}</p>
    </div>
  </body>
</html>",
                "KaelteQAbgabeKaelteErzeugerAnteilBedarf"
            );
        }

        /// <summary>
        /// Takes no arguments, so both texts are fixed. The plain text only says the generator
        /// output is missing. The HTML paragraph adds that the pipe network is sized only from the
        /// consumers' total load, and its hole holds an ordinary literal rather than an
        /// interpolated one.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            return new DitaText(
                "Der er ikke angivet nogen udgangskapacitet for kølegeneratoren.",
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
        <p class=""p"">{"Kølegeneratorens udgangskapacitet er ikke specificeret. Rørnettet er udelukkende dimensioneret ud fra forbrugernes samlede effekt."}</p>
    </div>
  </body>
</html>",
                "KaelteQAbgabeKaelteErzeugerNichtAngegeben"
            );
        }

        /// <summary>
        /// Puts the generator output and the largest consumer's load in parentheses exactly as
        /// passed, so "40 kW" and "55 kW" appear as "(40 kW)" and "(55 kW)". No unit is added here,
        /// whatever the parameter names say.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new DitaText(
                $"Kølegeneratorens output ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW}) til at forsyne den.",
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
        <p class=""p"">{$"Kølegeneratorens output ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW}) til at forsyne den."}</p>
    </div>
  </body>
</html>",
                "KaelteQAbgabeKaelteErzeugerZuKlein"
            );
        }

        /// <summary>
        /// Only the plain text uses the two parameters, shown as a supply/return pair: "7" and "12"
        /// give "(systemtemperatur 7/12)". The HTML paragraph instead states the general rule that
        /// supply must be below return in the cooling network. Its nested string has no holes and
        /// keeps its leading and trailing spaces.
        /// </summary>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            return new DitaText(
                $"Tjek temperaturindgangene for plausibilitet (systemtemperatur {vorlauftemperatur}/{rücklauftemperatur})",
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
        <p class=""p"">{$"  Fremløbstemperaturen i kølenetværket skal altid være lavere end returtemperaturen.   "}</p>
    </div>
  </body>
</html>",
                "KaelteRuecklaufTemperaturKleinerVorlauftemperatur"
            );
        }

        /// <summary>
        /// A fixed message with no parameters. The plain text says a chilled-water cooler may not
        /// be placed in a ring. The HTML paragraph carries only the request to change the
        /// installation, so the reason appears only in the plain text.
        /// </summary>
        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            return new DitaText(
                "En koldtvandskøler må ikke integreres i en ring.",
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
        <p class=""p"">{$"Ændr venligst installationssituationen i overensstemmelse hermed." }</p>
    </div>
  </body>
</html>",
                "KaltwasserKuehlerInRingWirdNichtUnterstuetzt"
            );
        }

        /// <summary>
        /// Wraps the incoming and outgoing pipe names in single quotes in both texts, so empty
        /// strings still show as ''. Order matters: the first argument is the pipe the adapter
        /// starts from, the second the one it leads to.
        /// </summary>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            return new DitaText(
                $"Ingen adapter fra '{Eingehendes_Rohr}' til '{Abgehendes_Rohr}' til forbindelse med efterfølgende afsnit.",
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
        <p class=""p"">{$"Ingen adapter fra '{Eingehendes_Rohr}' til '{Abgehendes_Rohr}' til forbindelse med efterfølgende afsnit."}</p>
    </div>
  </body>
</html>",
                "KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke"
            );
        }

        /// <summary>
        /// Puts the block name after a colon and the component id in square brackets after "bestemt
        /// bloknavn". For example, "V1" and "4711" give "...bloknavn: V1 fundet [bestemt bloknavn:
        /// 4711]". Both texts match.
        /// </summary>
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            return new DitaText(
                $"Ingen komponent til bloknavn: {blockname} fundet [bestemt bloknavn: {bauteilid}]",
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
        <p class=""p"">{$"Ingen komponent til bloknavn: {blockname} fundet [bestemt bloknavn: {bauteilid}]"}</p>
    </div>
  </body>
</html>",
                "KeinBauteilFuerBlocknameGefunden"
            );
        }

        /// <summary>
        /// Quotes one component name, the same in both texts. The sentence refers to the current
        /// symbol library, but nothing passed here identifies that library.
        /// </summary>
        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            return new DitaText(
                $"Tegningskomponenten '{bauteil}' er ikke tilgængelig i det aktuelle symbolbibliotek",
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
        <p class=""p"">{$"Tegningskomponenten '{bauteil}' er ikke tilgængelig i det aktuelle symbolbibliotek"}</p>
    </div>
  </body>
</html>",
                "KeinBauteilInSymbolbibliothek"
            );
        }

        /// <summary>
        /// Inserts symbol and handle without quotes, so a value with spaces runs into the
        /// surrounding words. Both texts are identical.
        /// </summary>
        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            return new DitaText(
                $"Til komponenten {Symbol} med håndtaget {Handle} er der ikke gemt nogen pin-tildeling.",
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
        <p class=""p"">{$"Til komponenten {Symbol} med håndtaget {Handle} er der ikke gemt nogen pin-tildeling."}</p>
    </div>
  </body>
</html>",
                "KeineAnschlussbelegungFuerBauteil"
            );
        }

        /// <summary>
        /// Inserts a single TGA number without quotes into both identical texts. A null number
        /// leaves "For TGA-nummeret  blev..." with a double space.
        /// </summary>
        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            return new DitaText(
                $"For TGA-nummeret {TgaNummer} blev der ikke fundet nogen data om fittings.",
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
        <p class=""p"">{$"For TGA-nummeret {TgaNummer} blev der ikke fundet nogen data om fittings."}</p>
    </div>
  </body>
</html>",
                "KeineArmaturendatenFuerTgaNummerGefunden"
            );
        }

        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            return new DitaText(
                $"I rørnetværket {uneditedTsAnzahl} fra {allTsAnzahl} er distributionslinjerne endnu ikke blevet redigeret.",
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
        <p class=""p"">{$"Rediger venligst sektionerne af flowstierne."}</p>
    </div>
  </body>
</html>",
                "KeineFestgelegteTeilstreckenLaenge"
            );
        }

        /// <summary>
        /// Takes four values. Type, manufacturer id and article number are quoted, while Details is
        /// appended unquoted as the last part after the colon, so text of any length can follow.
        /// Both texts match.
        /// </summary>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            return new DitaText(
                $"Intet unikt produkt af typen '{Typ}' med producentens ID '{HerstellerId}' og artikelnummer '{Artikelnummer}' kunne findes. Detaljerede oplysninger: {Details}",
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
        <p class=""p"">{$"Intet unikt produkt af typen '{Typ}' med producentens ID '{HerstellerId}' og artikelnummer '{Artikelnummer}' kunne findes. Detaljerede oplysninger: {Details}"}</p>
    </div>
  </body>
</html>",
                "KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden"
            );
        }

        /// <summary>
        /// Inserts a single component name, unquoted and the same in both texts.
        /// </summary>
        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            return new DitaText(
                $"Ingen karakteristisk kurve for {Bauteil} gemt.",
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
        <p class=""p"">{$"Ingen karakteristisk kurve for {Bauteil} gemt."}</p>
    </div>
  </body>
</html>",
                "KeineKennlinieFuerThermischesVentil"
            );
        }

        /// <summary>
        /// Puts the pressure loss first and the volume flow second, matching the template "tryktab
        /// på {Druckverlust} med {Volumenstrom}"; swapping the arguments puts each value in the
        /// other's place. Units come from the caller, and both texts are identical.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            return new DitaText(
                $"Ingen volumenstrømsregulator til et tryktab på {Druckverlust} med {Volumenstrom} blev fundet.",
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
        <p class=""p"">{$"Ingen volumenstrømsregulator til et tryktab på {Druckverlust} med {Volumenstrom} blev fundet."}</p>
    </div>
  </body>
</html>",
                "KeinenVolumenstromReglerMitSollDruckVerlustGefunden"
            );
        }

        /// <summary>
        /// Quotes the component name but not the volume flow. The plain text and the HTML paragraph
        /// use the same template.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            return new DitaText(
                $"For komponenten: '{Bauteil}' kunne der ikke findes noget produkt med det krævede volumenflow på {Volumenstrom} kunne findes.",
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
        <p class=""p"">{$"For komponenten: '{Bauteil}' kunne der ikke findes noget produkt med det krævede volumenflow på {Volumenstrom} kunne findes."}</p>
    </div>
  </body>
</html>",
                "KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden"
            );
        }

        /// <summary>
        /// Takes two connections: the first is what gets connected, the second follows the word
        /// "tilslutning". Both texts are identical.
        /// </summary>
        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            return new DitaText(
                $"Ingen passende adapterkombination fundet til at forbinde {Anschluss1} med tilslutning {Anschluss2} forbindelse.",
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
        <p class=""p"">{$"Ingen passende adapterkombination fundet til at forbinde {Anschluss1} med tilslutning {Anschluss2} forbindelse."}</p>
    </div>
  </body>
</html>",
                "KeinePassendeAdapterKombinationGefunden"
            );
        }

        /// <summary>
        /// Takes three values. The component type is quoted. The nominal width goes right after
        /// "DN", so the caller passes only the number ("50" gives "DN 50"). The cause sits in
        /// parentheses at the end.
        /// </summary>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache)
        {
            return new DitaText(
                $"Ingen passende '{Bauteiltyp}' tilpasning i DN {Nennweite} fundet. (Årsag: {Ursache})",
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
        <p class=""p"">{$"Ingen passende '{Bauteiltyp}' tilpasning i DN {Nennweite} fundet. (Årsag: {Ursache})" }</p>
    </div>
  </body>
</html>",
                "KeinePassendeArmaturInNennweiteGefunden"
            );
        }

        /// <summary>
        /// Inserts one connection value into both identical texts.
        /// </summary>
        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss)
        {
            return new DitaText(
                $"Ingen passende kobling fundet til at forbinde to rør til forbindelsen {Rohranschluss} til forbindelsen.",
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
        <p class=""p"">{$"Ingen passende kobling fundet til at forbinde to rør til forbindelsen {Rohranschluss} til forbindelsen."}</p>
    </div>
  </body>
</html>",
                "KeinePassendeKupplungGefunden"
            );
        }

        /// <summary>
        /// Places the nominal width after "DN", as the other DN messages do. The text tells the
        /// user the calculation goes on with a zeta value of 0. Nothing here sets that value, so
        /// the wording has to match the code that does.
        /// </summary>
        public static DitaText KeinePassendenMuffenGefunden(string Nennweite)
        {
            return new DitaText(
                $"Ingen matchende stikkontakter/nipler i DN {Nennweite} blev fundet i produktdataene. Beregningen fortsættes med en zeta-værdi på 0.",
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
        <p class=""p"">{$"Ingen matchende stikkontakter/nipler i DN {Nennweite} blev fundet i produktdataene. Beregningen fortsættes med en zeta-værdi på 0."}</p>
    </div>
  </body>
</html>",
                "KeinePassendenMuffenGefunden"
            );
        }

        /// <summary>
        /// Puts the cause in parentheses at the end of both identical texts; everything else is
        /// fixed.
        /// </summary>
        public static DitaText KeineRohrfolgeHinterlegt(string Ursache)
        {
            return new DitaText(
                $"Der er ikke gemt nogen rørsekvens for sektionen. Tjek venligst indstillingerne. (Årsag: {Ursache})",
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
        <p class=""p"">{$"Der er ikke gemt nogen rørsekvens for sektionen. Tjek venligst indstillingerne. (Årsag: {Ursache})" }</p>
    </div>
  </body>
</html>",
                "KeineRohrfolgeHinterlegt"
            );
        }

        /// <summary>
        /// The output value appears only in the plain text; the HTML paragraph is a fixed request
        /// to run a complete KTS calculation. No unit is added to the value, so the caller supplies
        /// it.
        /// </summary>
        public static DitaText KeineThermoboxGefunden(string leistungInkW)
        {
            return new DitaText(
                $"Med det hurtige design blev der ikke fundet nogen KTS-friskvandsstation, der har et output på {leistungInkW} blev fundet.",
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
        <p class=""p"">{$"Udfør venligst en komplet KTS-beregning for at vælge en passende KTS-friskvandsstation."}</p>
    </div>
  </body>
</html>",
                "KeineThermoboxGefunden"
            );
        }

        /// <summary>
        /// Takes no parameters. The plain text says no single pipe fits every section of the
        /// downpipe, and the HTML paragraph gives the check to make instead, using a plain literal
        /// in its hole.
        /// </summary>
        public static DitaText KeinGemeinsamesFallLeitungsRohr()
        {
            return new DitaText(
                "Der er ikke noget rør, der er tilgængeligt til alle sektioner af nedløbsrøret.",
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
        <p class=""p"">{"Tjek rørets produktrækkefølge og diagrammet for specificerede nominelle diametre."}</p>
    </div>
  </body>
</html>",
                "KeinGemeinsamesFallLeitungsRohr"
            );
        }

        /// <summary>
        /// The plain text ends with a bracketed reference to a standard that the HTML paragraph
        /// leaves out. Apart from that suffix, the two texts are the same.
        /// </summary>
        public static DitaText KeinKappenVentilVorMag()
        {
            return new DitaText(
                "Der skal være en dækselventil i forsyningsledningen til en membranekspansionsbeholder. [DIN EN 12828]",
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
        <p class=""p"">{$"Der skal være en dækselventil i forsyningsledningen til en membranekspansionsbeholder."}</p>
    </div>
  </body>
</html>",
                "KeinKappenVentilVorMag"
            );
        }

        /// <summary>
        /// Quotes the component name and puts the nominal width after "DN"; both texts are
        /// identical. The next method has exactly the same plain text, so only the key and the HTML
        /// tell the two messages apart.
        /// </summary>
        public static DitaText KeinPassendesFormstueck(string Bauteilname, string Nennweite)
        {
            return new DitaText(
                $"For komponenten '{Bauteilname}' blev der ikke fundet nogen passende tilpasning i DN {Nennweite} i produktdataene.",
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
        <p class=""p"">{$"For komponenten '{Bauteilname}' blev der ikke fundet nogen passende tilpasning i DN {Nennweite} i produktdataene." }</p>
    </div>
  </body>
</html>",
                "KeinPassendesFormstueck"
            );
        }

        /// <summary>
        /// Has the same signature and plain text as KeinPassendesFormstueck. Its HTML paragraph
        /// ignores both arguments and states a fixed system-limit rule: downpipes with main
        /// ventilation must use one of two given nominal widths.
        /// </summary>
        public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(string Bauteilname, string Nennweite)
        {
            return new DitaText(
                $"For komponenten '{Bauteilname}' blev der ikke fundet nogen passende tilpasning i DN {Nennweite} i produktdataene.",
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
        <p class=""p"">{$"Dimensioneringen ligger uden for systemgrænserne for Geberit Silent-Pro SuperTube.    I henhold til Geberit-reglerne skal nedløbsrørene med hovedventilationen udformes fuldstændigt med DN 90 eller DN 100." }</p>
    </div>
  </body>
</html>",
                "KeinPassendesFormstueckBackFlipBottomTurn"
            );
        }

        /// <summary>
        /// Fixed text, the same in both forms. Its key is its own method name, which separates it
        /// from the similarly worded KeinPassendesFormstueck messages.
        /// </summary>
        public static DitaText KeinPassendesFormstueckGefunden()
        {
            return new DitaText(
                "Der blev ikke fundet nogen passende liste.",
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
        <p class=""p"">{$"Der blev ikke fundet nogen passende liste."}</p>
    </div>
  </body>
</html>",
                "KeinPassendesFormstueckGefunden"
            );
        }

        /// <summary>
        /// Fixed text, the same in both forms, with a plain literal in the HTML hole. The sentence
        /// is also the opening of KeinPassendesRohrVerfuegbar, so only the key marks the variant
        /// without arguments.
        /// </summary>
        public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar()
        {
            return new DitaText(
                "Intet egnet rør til rådighed for sektionen.",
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
        <p class=""p"">{"Intet egnet rør til rådighed for sektionen."}</p>
    </div>
  </body>
</html>",
                "KeinPassendesRohrFuerTeilstreckeVerfuegbar"
            );
        }

        /// <summary>
        /// Adds the checked pipe's nominal width, its pressure loss and the target pressure loss to
        /// the shared opening sentence. For example, "32", "250 Pa/m" and "200 Pa/m" give "...rør i
        /// DN 32: 250 Pa/m. Mål for tryktab : 200 Pa/m." Both texts match.
        /// </summary>
        public static DitaText KeinPassendesRohrVerfuegbar(string Nennweite, string Druckverlust, string angestrebter_DruckVerlust)
        {
            return new DitaText(
                $"Intet egnet rør til rådighed for sektionen. Tryktab for rør i DN {Nennweite}: {Druckverlust}. Mål for tryktab : {angestrebter_DruckVerlust}.",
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
        <p class=""p"">{$"Intet egnet rør til rådighed for sektionen. Tryktab for rør i DN {Nennweite}: {Druckverlust}. Mål for tryktab : {angestrebter_DruckVerlust}."}</p>
    </div>
  </body>
</html>",
                "KeinPassendesRohrVerfuegbar"
            );
        }
    }
}
