/*
 * Builds message objects for the user. Each public static method of the partial DitaTextFactory
 * writes a Polish message as plain text, wraps a paragraph in a fixed HTML page, and passes both
 * to the DitaText constructor together with its own name, taken via nameof. Parameters arrive as
 * already formatted strings and are interpolated as given; nothing is parsed or checked here. Some
 * methods show linesText in the HTML paragraph, while others put a separate hint sentence there,
 * so the plain and HTML forms need not match. The methods share no state and can be called in any
 * order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no arguments, so both outputs are fixed. linesText is a plain verbatim literal
        /// with no interpolation, and the page differs from it only by the markup around it.
        /// </summary>
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            string linesText = @"Błąd wewnętrzny: obliczona minimalna średnica nominalna nie została ustawiona w odbiorniku jednostki regulacji ciśnienia.";
            // The $@ prefix makes this an interpolated verbatim string. Doubled quotes become
            // single quotes in the attribute values, and doubled braces become literal CSS braces.
            // {linesText} is the only hole, so the paragraph holds exactly the plain-text message.
            // The string starts with a newline, so the page begins with a line break before
            // <html>.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{linesText}</p>
    </div>
  </body>
</html>";
            // The third argument comes from nameof, so it always equals the method name and
            // changes with it if the method is renamed. Any code that matches messages by that
            // string would then see a different value.
            return new DitaText(
                linesText,
                htmlText,
                nameof(Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit)
            );
        }

        /// <summary>
        /// Knoten and Netzwerk are inserted as given, with no quotes around them. Under C#
        /// interpolation a null argument becomes an empty string, which leaves a gap in the
        /// sentence. For example, "K7" and "N1" give "...o identyfikatorze K7 znajduje się już w
        /// sieci N1."
        /// </summary>
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            string linesText = $@"Kolejny węzeł o identyfikatorze {Knoten} znajduje się już w sieci {Netzwerk}.";
            // The paragraph interpolates linesText, so the HTML shows the same sentence, with the
            // same argument values, as the plain text.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{linesText}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk)
            );
        }

        public static DitaText InvalidRoomConfiguration()
        {
            // linesText says the configuration for the room could not be loaded. The page built
            // next shows an instruction instead, so a caller that shows only one of the two forms
            // tells the user something different.
            string linesText = @"Nie można załadować konfiguracji ustawionej dla pomieszczenia do rysowania na podstawie pomieszczenia.";
            // The paragraph uses a nested interpolated string with no holes, so it evaluates to a
            // constant sentence. The doubled quotes inside it render as quotation marks around the
            // tool name. linesText is not part of this page.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Aktywuj widok narzędzia ""Rysunek na podstawie pomieszczenia"" i sprawdź zestaw konfiguracji dla pomieszczenia."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(InvalidRoomConfiguration)
            );
        }

        /// <summary>
        /// Takes no parameters. The plain text is a single fixed sentence, and the page reuses it
        /// unchanged as its paragraph.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            string linesText = @"Każda ścieżka przepływu musi kończyć się u odbiorcy.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{linesText}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(JederFliesswegMussGenauEinEndbauteilEnthalten)
            );
        }

        /// <summary>
        /// Has the same shape as the method above: one fixed sentence, placed in the page through
        /// {linesText}. Only the nameof value tells the two messages apart.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            string linesText = @"Każda ścieżka przepływu musi zawierać dokładnie jeden element początkowy.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{linesText}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(JederFliesswegMussGenauEinStartbauteilEnthalten)
            );
        }

        /// <summary>
        /// Reports a flow path that contains no chiller. It takes no arguments, and the HTML
        /// paragraph repeats linesText.
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            string linesText = @"Ścieżka przepływu nie obejmuje generatora chłodu.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{linesText}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaelteFliesswegEnthaeltKeinenKaelteerzeuger)
            );
        }

        /// <summary>
        /// Anzahl is a string, not a number, so the caller controls how it is formatted. With "3"
        /// the plain text reads "...generatorami 3 nie jest obsługiwana."
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            string linesText = $@"Ścieżka przepływu z szeregowo połączonymi generatorami {Anzahl} nie jest obsługiwana.";
            // The page holds a fixed hint about flow direction towards the consumers instead of
            // linesText. The count passed in Anzahl therefore appears only in the plain-text form.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Należy sprawdzić, czy kierunek przepływu do odbiorników jest zawsze jasno określony."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaelteFliesswegEnthaeltZuVieleKaelteerzeuger)
            );
        }

        /// <summary>
        /// Both temperatures are expected as text that already includes any unit. They are placed
        /// in the order mixer value, then inlet value, so swapping the arguments swaps their roles
        /// in the sentence.
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            string linesText = $@"Określona temperatura zasilania {mischerTemperatur} mieszacza jest niższa niż temperatura {vorlaufTemperatur} na wlocie do mieszacza.";
            // The paragraph repeats the linesText wording as its own interpolated literal rather
            // than referencing linesText. Editing one copy without the other makes the plain and
            // HTML messages drift apart.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Określona temperatura zasilania {mischerTemperatur} mieszacza jest niższa niż temperatura {vorlaufTemperatur} na wlocie do mieszacza."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaelteMischerVorlaufTemperaturZuKlein)
            );
        }

        /// <summary>
        /// A literal percent sign follows the placeholder, so the caller passes the bare number.
        /// "80" gives "pokrywa 80% maksymalnego zapotrzebowania", while "80%" would produce "80%%".
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            string linesText = $@"Generator chłodu pokrywa {anteilInProzent}% maksymalnego zapotrzebowania.";
            // Here too the sentence, including the percent sign after the placeholder, is copied
            // into the HTML literal instead of being taken from linesText.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Generator chłodu pokrywa {anteilInProzent}% maksymalnego zapotrzebowania."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaelteQAbgabeKaelteErzeugerAnteilBedarf)
            );
        }

        /// <summary>
        /// The plain text says no output power has been entered yet. The page adds a separate
        /// sentence: the pipe network is sized only from the summed consumer loads. The two
        /// sentences are independent literals.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            string linesText = @"Nie wprowadzono jeszcze mocy wyjściowej dla generatora chłodu.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wydajność wyjściowa generatora chłodu nie została określona. Sieć rurociągów jest wymiarowana wyłącznie na podstawie łącznej mocy odbiorników."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaelteQAbgabeKaelteErzeugerNichtAngegeben)
            );
        }

        /// <summary>
        /// The template wraps the producer capacity and the largest-consumer capacity in
        /// parentheses. No unit is appended, so any unit must already be inside the strings. Values
        /// that already carry brackets would end up with doubled brackets.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // The producer value comes first and the consumer value second, matching the parameter
            // order.
            string linesText = $@"Wydajność generatora chłodu ({erzeugerLeistungInkW}) nie jest wystarczająca do zasilania największego odbiornika ({verbraucherLeistungInkW}).";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wydajność generatora chłodu ({erzeugerLeistungInkW}) nie jest wystarczająca do zasilania największego odbiornika ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaelteQAbgabeKaelteErzeugerZuKlein)
            );
        }

        /// <summary>
        /// The two temperatures are joined with a slash in supply/return order. For example, "6"
        /// and "12" give "(temperatura systemu 6/12)". The parameter rücklauftemperatur contains a
        /// non-ASCII letter, which C# identifiers allow.
        /// </summary>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            string linesText = $@"Sprawdź wpisy temperatury pod kątem wiarygodności (temperatura systemu {vorlauftemperatur}/{rücklauftemperatur}).";
            // The page shows a fixed rule, that supply temperature must be below return
            // temperature, instead of linesText. The spaces around that sentence collapse when the
            // HTML is rendered, so they do not show.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"  Temperatura zasilania w sieci chłodniczej musi być zawsze niższa niż temperatura powrotu.   "}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaelteRuecklaufTemperaturKleinerVorlauftemperatur)
            );
        }

        /// <summary>
        /// Takes no parameters. The plain text says a chilled-water cooler cannot be placed in a
        /// ring, while the page instead asks the user to change the installation layout.
        /// </summary>
        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            string linesText = @"Chłodnica zimnej wody nie może być zintegrowana z pierścieniem.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Należy odpowiednio zmodyfikować sytuację instalacyjną."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KaltwasserKuehlerInRingWirdNichtUnterstuetzt)
            );
        }

        /// <summary>
        /// Each pipe name is wrapped in double quotes, written as doubled quotes in the verbatim
        /// literal. The incoming pipe comes first and the outgoing pipe second. With "A" and "B"
        /// the text reads "Brak adaptera z "A" do "B" w celu połączenia z kolejnymi sekcjami."
        /// </summary>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            string linesText = $@"Brak adaptera z ""{Eingehendes_Rohr}"" do ""{Abgehendes_Rohr}"" w celu połączenia z kolejnymi sekcjami.";
            // The HTML paragraph repeats the same sentence, with the same quoting, as a separate
            // literal.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Brak adaptera z ""{Eingehendes_Rohr}"" do ""{Abgehendes_Rohr}"" w celu połączenia z kolejnymi sekcjami."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke)
            );
        }

        /// <summary>
        /// blockname and bauteilid fill two places: first the block name that was looked up, then
        /// the value in brackets. A null in either one leaves an empty slot, for example
        /// "[określona nazwa bloku: ]".
        /// </summary>
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            string linesText = $@"Nie znaleziono komponentu dla nazwy bloku: {blockname} [określona nazwa bloku: {bauteilid}].";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie znaleziono komponentu dla nazwy bloku: {blockname} [określona nazwa bloku: {bauteilid}]."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinBauteilFuerBlocknameGefunden)
            );
        }

        /// <summary>
        /// bauteil appears in quotation marks. Unlike most messages here, the sentence ends without
        /// a full stop, both in linesText and in its HTML copy.
        /// </summary>
        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            string linesText = $@"Komponent rysunkowy ""{bauteil}"" nie jest dostępny w bieżącej bibliotece symboli";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Komponent rysunkowy ""{bauteil}"" nie jest dostępny w bieżącej bibliotece symboli"}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinBauteilInSymbolbibliothek)
            );
        }

        /// <summary>
        /// Symbol and Handle are inserted without quotes. Handle appears exactly as the caller
        /// formatted it.
        /// </summary>
        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            string linesText = $@"Dla komponentu {Symbol} z uchwytem {Handle} nie jest przechowywane żadne przypisanie połączenia.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Dla komponentu {Symbol} z uchwytem {Handle} nie jest przechowywane żadne przypisanie połączenia."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeineAnschlussbelegungFuerBauteil)
            );
        }

        /// <summary>
        /// Only one value, TgaNummer, is inserted. The HTML paragraph repeats the full sentence
        /// rather than referencing linesText.
        /// </summary>
        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            string linesText = $@"Nie znaleziono danych armatury dla numeru TGA {TgaNummer}.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie znaleziono danych armatury dla numeru TGA {TgaNummer}."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeineArmaturendatenFuerTgaNummerGefunden)
            );
        }

        /// <summary>
        /// Both counts are strings and are inserted without being compared. "3" and "10" give "W
        /// sieci rurociągów, 3 z 10 nie zostały jeszcze edytowane."
        /// </summary>
        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            string linesText = $@"W sieci rurociągów, {uneditedTsAnzahl} z {allTsAnzahl} nie zostały jeszcze edytowane.";
            // The page shows only a fixed request to edit the flow-path sections, so the two
            // counts are available only through linesText.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Należy edytować sekcje ścieżek przepływu."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeineFestgelegteTeilstreckenLaenge)
            );
        }

        /// <summary>
        /// Takes four values. Typ, HerstellerId and Artikelnummer are each quoted. Details follows
        /// the colon without quotes and ends the message, so it can carry free text of any length.
        /// </summary>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            string linesText = $@"Nie znaleziono unikalnego produktu typu ""{Typ}"" z identyfikatorem producenta ""{HerstellerId}"" i numerem artykułu ""{Artikelnummer}"". Szczegóły: {Details}";
            // The same layout, with the three quoted values and the trailing details, is repeated
            // in the HTML literal.
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie znaleziono unikalnego produktu typu ""{Typ}"" z identyfikatorem producenta ""{HerstellerId}"" i numerem artykułu ""{Artikelnummer}"". Szczegóły: {Details}"}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden)
            );
        }

        /// <summary>
        /// Bauteil is the only value and appears without quotes, in both the plain text and its
        /// HTML copy.
        /// </summary>
        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            string linesText = $@"Nie zapisano krzywej charakterystycznej dla {Bauteil}.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie zapisano krzywej charakterystycznej dla {Bauteil}."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeineKennlinieFuerThermischesVentil)
            );
        }

        /// <summary>
        /// Druckverlust comes first and Volumenstrom follows after "w", matching the parameter
        /// order. Swapping the arguments would put the flow rate where the pressure loss belongs.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            string linesText = $@"Nie znaleziono regulatora przepływu dla straty ciśnienia {Druckverlust} w {Volumenstrom}.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie znaleziono regulatora przepływu dla straty ciśnienia {Druckverlust} w {Volumenstrom}."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinenVolumenstromReglerMitSollDruckVerlustGefunden)
            );
        }

        /// <summary>
        /// Bauteil is quoted after the colon, and Volumenstrom closes the sentence without quotes.
        /// Any unit must already be part of that string.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            string linesText = $@"Dla komponentu: ""{Bauteil}"" nie można znaleźć produktu o wymaganym przepływie objętościowym {Volumenstrom}.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Dla komponentu: ""{Bauteil}"" nie można znaleźć produktu o wymaganym przepływie objętościowym {Volumenstrom}."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden)
            );
        }

        /// <summary>
        /// Both connection values are inserted without quotes, first Anschluss1 and then
        /// Anschluss2. The HTML repeats the sentence word for word.
        /// </summary>
        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            string linesText = $@"Nie znaleziono odpowiedniej kombinacji adaptera do połączenia przyłącza {Anschluss1} z przyłączem {Anschluss2}.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie znaleziono odpowiedniej kombinacji adaptera do połączenia przyłącza {Anschluss1} z przyłączem {Anschluss2}."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinePassendeAdapterKombinationGefunden)
            );
        }

        /// <summary>
        /// Bauteiltyp is wrapped in single quotes, which need no escaping in a verbatim string.
        /// Nennweite follows "DN", and Ursache is added in parentheses at the end.
        /// </summary>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache)
        {
            string linesText = $@"Brak odpowiedniej '{Bauteiltyp}' Złączka znaleziona w DN {Nennweite}. (Przyczyna: {Ursache})";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Brak odpowiedniej '{Bauteiltyp}' Złączka znaleziona w DN {Nennweite}. (Przyczyna: {Ursache})"}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinePassendeArmaturInNennweiteGefunden)
            );
        }

        /// <summary>
        /// Rohranschluss is the only value, placed at the end of the sentence before the full stop.
        /// </summary>
        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss)
        {
            string linesText = $@"Nie znaleziono odpowiedniego łącznika do połączenia dwóch rur za pomocą połączenia {Rohranschluss}.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie znaleziono odpowiedniego łącznika do połączenia dwóch rur za pomocą połączenia {Rohranschluss}."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinePassendeKupplungGefunden)
            );
        }

        /// <summary>
        /// The sentence says the calculation continues with a zeta value of 0. This method only
        /// builds the text and has no effect on any calculation.
        /// </summary>
        public static DitaText KeinePassendenMuffenGefunden(string Nennweite)
        {
            string linesText = $@"W danych produktu nie znaleziono odpowiednich muf/złączy w DN {Nennweite}. Obliczenia są kontynuowane z wartością zeta równą 0.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"W danych produktu nie znaleziono odpowiednich muf/złączy w DN {Nennweite}. Obliczenia są kontynuowane z wartością zeta równą 0."}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeinePassendenMuffenGefunden)
            );
        }

        /// <summary>
        /// Ursache closes the message inside parentheses. An empty cause leaves "(Przyczyna: )".
        /// </summary>
        public static DitaText KeineRohrfolgeHinterlegt(string Ursache)
        {
            string linesText = $@"Dla sekcji nie jest przechowywana sekwencja rur. Sprawdź opcje. (Przyczyna: {Ursache})";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Dla sekcji nie jest przechowywana sekwencja rur. Sprawdź opcje. (Przyczyna: {Ursache})"}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeineRohrfolgeHinterlegt)
            );
        }

        /// <summary>
        /// The plain text names the requested capacity from leistungInkW. The page instead gives a
        /// fixed hint to run the full KTS calculation, so the capacity does not appear in the HTML
        /// form.
        /// </summary>
        public static DitaText KeineThermoboxGefunden(string leistungInkW)
        {
            string linesText = $@"Nie znaleziono stacji świeżej wody KTS o pojemności {leistungInkW} z szybkim projektem.";
            string htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Aby wybrać odpowiednią stację świeżej wody KTS, należy przeprowadzić pełne obliczenia KTS."}</p>
    </div>
  </body>
</html>";
            // As in every method here, the object receives the plain text, the complete HTML page
            // and the method name, in that order.
            return new DitaText(
                linesText,
                htmlText,
                nameof(KeineThermoboxGefunden)
            );
        }
    }
}
