/*
 * Builds Italian-language message objects for conditions found while designing piping and cooling
 * networks, such as missing products, adapters or fittings and implausible temperatures or
 * capacities. Each static method returns a new DitaText from three values: a one-line text, a
 * complete HTML page wrapping one paragraph, and the method's own name obtained through nameof.
 * The methods share no state and do not call one another, so they can be used in any order. Every
 * parameter is a string and is placed into the texts exactly as passed, so units, number
 * formatting and DN values have to be prepared by the caller. The HTML shell, with its
 * commonltr.css link and inline body style, is repeated unchanged in every method, so a change to
 * the page layout must be made in each method of this partial class.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a flow path with too many generators in series. Only the one-line text carries
        /// the count: Anzahl "3" gives "generatori 3 in serie". The HTML paragraph holds a fixed
        /// piece of advice about flow direction with no value in it. In the verbatim interpolated
        /// HTML string, doubled quotes produce single quotes and the doubled braces in the CSS
        /// produce literal braces. The page therefore starts with a line break, because the literal
        /// opens directly after @$".
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl) =>
            new DitaText(
                $"Un percorso di flusso con generatori {Anzahl} in serie non è supportato.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verificare che la direzione del flusso verso le utenze sia sempre chiaramente definita."}</p>
    </div>
  </body>
</html>",
                nameof(KaelteFliesswegEnthaeltZuVieleKaelteerzeuger));

        /// <summary>
        /// The two temperatures are inserted in a fixed order: the mixer's set supply temperature
        /// first, then the temperature at the mixer inlet. Swapping the arguments reverses the
        /// claim in the message. The one-line text and the HTML paragraph contain the same
        /// sentence.
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur) =>
            new DitaText(
                $"La temperatura di mandata specificata {mischerTemperatur} del miscelatore è inferiore alla temperatura {vorlaufTemperatur} all'ingresso del miscelatore.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La temperatura di mandata specificata {mischerTemperatur} del miscelatore è inferiore alla temperatura {vorlaufTemperatur} all'ingresso del miscelatore."}</p>
    </div>
  </body>
</html>",
                nameof(KaelteMischerVorlaufTemperaturZuKlein));

        /// <summary>
        /// The percent sign is written by the template right after the value, so the caller passes
        /// a bare number. For example, anteilInProzent "75" yields "copre 75% del fabbisogno
        /// massimo". Passing "75%" would print "75%%".
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent) =>
            new DitaText(
                $"Il generatore di freddo copre {anteilInProzent}% del fabbisogno massimo.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Il generatore di freddo copre {anteilInProzent}% del fabbisogno massimo."}</p>
    </div>
  </body>
</html>",
                nameof(KaelteQAbgabeKaelteErzeugerAnteilBedarf));

        /// <summary>
        /// Takes no arguments, and its one-line text is a plain string rather than an interpolated
        /// one. The HTML paragraph adds what the one-line text omits: sizing then relies only on
        /// the consumers' total power. The method only produces this text and does not change any
        /// sizing itself.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben() =>
            new DitaText(
                "Non è ancora stata inserita la capacità di uscita del generatore di freddo.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La capacità di uscita del generatore di freddo non è stata specificata. La rete di tubazioni è dimensionata solo sulla base della potenza totale delle utenze."}</p>
    </div>
  </body>
</html>",
                nameof(KaelteQAbgabeKaelteErzeugerNichtAngegeben));

        /// <summary>
        /// Both capacities appear inside parentheses, the generator first and then the largest
        /// consumer. The template adds no unit even though the parameter names end in kW, so a
        /// caller wanting "(12 kW)" must pass "12 kW" itself.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW) =>
            new DitaText(
                $"La produzione del generatore di freddo ({erzeugerLeistungInkW}) non è sufficiente per alimentare l'utenza maggiore ({verbraucherLeistungInkW}).",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La produzione del generatore di freddo ({erzeugerLeistungInkW}) non è sufficiente per alimentare l'utenza maggiore ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>",
                nameof(KaelteQAbgabeKaelteErzeugerZuKlein));

        /// <summary>
        /// The one-line text joins the two temperatures with a slash in supply/return order. For
        /// example, "6" and "12" give "temperatura di sistema 6/12". The HTML paragraph states a
        /// general rule without the values and keeps the leading and trailing spaces that sit
        /// inside its literal.
        /// </summary>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur) =>
            new DitaText(
                $"Verificare la plausibilità delle voci di temperatura (temperatura di sistema {vorlauftemperatur}/{rücklauftemperatur})",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"  Le temperature di mandata nella rete di raffreddamento devono sempre essere inferiori alla temperatura di ritorno.   "}</p>
    </div>
  </body>
</html>",
                nameof(KaelteRuecklaufTemperaturKleinerVorlauftemperatur));

        /// <summary>
        /// Has no parameters and produces fixed text. The one-line text states that the chiller may
        /// not sit in a ring, and the HTML paragraph only asks for the installation situation to be
        /// changed.
        /// </summary>
        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt() =>
            new DitaText(
                "Un dispositivo di raffreddamento dell'acqua fredda non deve essere integrato in un anello.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Modificare di conseguenza la situazione di installazione."}</p>
    </div>
  </body>
</html>",
                nameof(KaltwasserKuehlerInRingWirdNichtUnterstuetzt));

        /// <summary>
        /// The incoming pipe is placed first and the outgoing pipe second, each wrapped in single
        /// quotes. The same sentence is used for both the one-line text and the HTML paragraph.
        /// </summary>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr) =>
            new DitaText(
                $"Nessun adattatore da '{Eingehendes_Rohr}' a '{Abgehendes_Rohr}' per il collegamento alle sezioni successive.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nessun adattatore da '{Eingehendes_Rohr}' a '{Abgehendes_Rohr}' per il collegamento alle sezioni successive."}</p>
    </div>
  </body>
</html>",
                nameof(KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke));

        /// <summary>
        /// The first argument follows the label for the block name. The second is shown inside
        /// square brackets after the label for the determined block name, so the order of the two
        /// arguments decides which value lands in the brackets.
        /// </summary>
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid) =>
            new DitaText(
                $"Nessun componente trovato per il nome del blocco: {blockname} [nome del blocco determinato: {bauteilid}].",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nessun componente trovato per il nome del blocco: {blockname} [nome del blocco determinato: {bauteilid}]."}</p>
    </div>
  </body>
</html>",
                nameof(KeinBauteilFuerBlocknameGefunden));

        /// <summary>
        /// The component name is wrapped in single quotes in both texts. An empty argument
        /// therefore still shows as a pair of quotes.
        /// </summary>
        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil) =>
            new DitaText(
                $"Il componente di disegno '{bauteil}' non è disponibile nella libreria di simboli corrente.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Il componente di disegno '{bauteil}' non è disponibile nella libreria di simboli corrente."}</p>
    </div>
  </body>
</html>",
                nameof(KeinBauteilInSymbolbibliothek));

        /// <summary>
        /// Inserts the symbol and then the handle, unquoted, into an otherwise fixed sentence. The
        /// same sentence is used for both the one-line text and the HTML paragraph.
        /// </summary>
        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle) =>
            new DitaText(
                $"Per il componente {Symbol} con l'handle {Handle} non è memorizzata alcuna assegnazione di connessione.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Per il componente {Symbol} con l'handle {Handle} non è memorizzata alcuna assegnazione di connessione."}</p>
    </div>
  </body>
</html>",
                nameof(KeineAnschlussbelegungFuerBauteil));

        /// <summary>
        /// Reports that no fitting data exists for the given TGA number. The number is inserted
        /// unquoted at the end of the sentence, in both the one-line text and the HTML paragraph.
        /// </summary>
        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer) =>
            new DitaText(
                $"Non sono stati trovati dati sui raccordi per il numero TGA {TgaNummer}.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non sono stati trovati dati sui raccordi per il numero TGA {TgaNummer}."}</p>
    </div>
  </body>
</html>",
                nameof(KeineArmaturendatenFuerTgaNummerGefunden));

        /// <summary>
        /// Only the one-line text carries the counts, in the form "X di Y": uneditedTsAnzahl "3"
        /// and allTsAnzahl "10" give "3 di 10". The HTML paragraph is a fixed request to edit the
        /// flow path sections.
        /// </summary>
        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl) =>
            new DitaText(
                $"Nella rete di tubazioni, {uneditedTsAnzahl} di {allTsAnzahl} non sono ancora stati modificati.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Si prega di modificare le sezioni dei percorsi di flusso."}</p>
    </div>
  </body>
</html>",
                nameof(KeineFestgelegteTeilstreckenLaenge));

        /// <summary>
        /// Places type, manufacturer ID and article number in single quotes in that order. Details
        /// follows "Dettagli:" without quotes or a closing period. The same text is used for both
        /// the one-line text and the HTML paragraph.
        /// </summary>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details) =>
            new DitaText(
                $"Non è stato possibile trovare un prodotto unico del tipo '{Typ}' con ID produttore '{HerstellerId}' e numero di articolo '{Artikelnummer}'. Dettagli: {Details}",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stato possibile trovare un prodotto unico del tipo '{Typ}' con ID produttore '{HerstellerId}' e numero di articolo '{Artikelnummer}'. Dettagli: {Details}"}</p>
    </div>
  </body>
</html>",
                nameof(KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden));

        /// <summary>
        /// Reports a missing characteristic curve for the named component. The value is inserted
        /// unquoted, and the one-line text and the HTML paragraph are identical.
        /// </summary>
        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil) =>
            new DitaText(
                $"Nessuna curva caratteristica memorizzata per {Bauteil}.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nessuna curva caratteristica memorizzata per {Bauteil}."}</p>
    </div>
  </body>
</html>",
                nameof(KeineKennlinieFuerThermischesVentil));

        /// <summary>
        /// The pressure loss is inserted before the volume flow, so the arguments must be passed in
        /// that order. Neither value gets a unit from the template.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom) =>
            new DitaText(
                $"Non è stato trovato alcun regolatore di portata per una perdita di pressione di {Druckverlust} a {Volumenstrom}.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stato trovato alcun regolatore di portata per una perdita di pressione di {Druckverlust} a {Volumenstrom}."}</p>
    </div>
  </body>
</html>",
                nameof(KeinenVolumenstromReglerMitSollDruckVerlustGefunden));

        /// <summary>
        /// The component is quoted and the volume flow is inserted unquoted after it. This reports
        /// a failed product search for one component, whereas the method above reports one for a
        /// target pressure loss.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom) =>
            new DitaText(
                $"Per il componente: '{Bauteil}', non è stato possibile trovare alcun prodotto con la portata volumetrica richiesta di {Volumenstrom}.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Per il componente: '{Bauteil}', non è stato possibile trovare alcun prodotto con la portata volumetrica richiesta di {Volumenstrom}."}</p>
    </div>
  </body>
</html>",
                nameof(KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden));

        /// <summary>
        /// Names the two connections in order, unquoted, in both the one-line text and the HTML
        /// paragraph.
        /// </summary>
        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2) =>
            new DitaText(
                $"Non è stata trovata una combinazione di adattatori adatta a collegare il collegamento {Anschluss1} con il collegamento {Anschluss2}.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stata trovata una combinazione di adattatori adatta a collegare il collegamento {Anschluss1} con il collegamento {Anschluss2}."}</p>
    </div>
  </body>
</html>",
                nameof(KeinePassendeAdapterKombinationGefunden));

        /// <summary>
        /// Nennweite follows the literal "DN ", so the caller passes only the number: "25" gives
        /// "DN 25". Ursache is placed in parentheses after "Causa:". The component type is quoted,
        /// and the sentence keeps its capital letter after "adatto".
        /// </summary>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache) =>
            new DitaText(
                $"Nessun '{Bauteiltyp}' adatto Trovato un raccordo nel DN {Nennweite}. (Causa: {Ursache})",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nessun '{Bauteiltyp}' adatto Trovato un raccordo nel DN {Nennweite}. (Causa: {Ursache})"}</p>
    </div>
  </body>
</html>",
                nameof(KeinePassendeArmaturInNennweiteGefunden));

        /// <summary>
        /// Reports that no coupling fits for joining two pipes with the given connection. The
        /// connection is inserted unquoted, and the same sentence is used in both texts.
        /// </summary>
        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss) =>
            new DitaText(
                $"Non è stato trovato un giunto adatto per collegare due tubi con il collegamento {Rohranschluss}.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stato trovato un giunto adatto per collegare due tubi con il collegamento {Rohranschluss}."}</p>
    </div>
  </body>
</html>",
                nameof(KeinePassendeKupplungGefunden));

        /// <summary>
        /// Nennweite follows "DN " as a bare number. The message announces that the calculation
        /// continues with a zeta value of 0, but this method only produces the text and does not
        /// set that value.
        /// </summary>
        public static DitaText KeinePassendenMuffenGefunden(string Nennweite) =>
            new DitaText(
                $"Nei dati del prodotto non sono stati trovati raccordi/raccordi adatti in DN {Nennweite}. Il calcolo viene continuato con un valore zeta pari a 0.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nei dati del prodotto non sono stati trovati raccordi/raccordi adatti in DN {Nennweite}. Il calcolo viene continuato con un valore zeta pari a 0."}</p>
    </div>
  </body>
</html>",
                nameof(KeinePassendenMuffenGefunden));

        /// <summary>
        /// Reports that no pipe sequence is stored for the section and asks for the options to be
        /// checked. Ursache appears in parentheses after "Causa:" in both texts, so an empty cause
        /// still leaves the empty parentheses in place.
        /// </summary>
        public static DitaText KeineRohrfolgeHinterlegt(string Ursache) =>
            new DitaText(
                $"Per la sezione non viene memorizzata alcuna sequenza di tubi. Controllare le opzioni. (Causa: {Ursache})",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Per la sezione non viene memorizzata alcuna sequenza di tubi. Controllare le opzioni. (Causa: {Ursache})"}</p>
    </div>
  </body>
</html>",
                nameof(KeineRohrfolgeHinterlegt));

        /// <summary>
        /// The capacity appears only in the one-line text, and no unit is added by the template.
        /// The HTML paragraph is a fixed suggestion to run the complete calculation instead of the
        /// quick design.
        /// </summary>
        public static DitaText KeineThermoboxGefunden(string leistungInkW) =>
            new DitaText(
                $"Con il progetto rapido non è stata trovata alcuna stazione di acqua dolce KTS con una capacità di {leistungInkW}.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Si prega di eseguire un calcolo KTS completo per selezionare una stazione di acqua dolce KTS adatta."}</p>
    </div>
  </body>
</html>",
                nameof(KeineThermoboxGefunden));

        /// <summary>
        /// Has no parameters, and its interpolated strings contain no placeholders, so the text is
        /// fixed. The HTML paragraph points to the product sequence and to the diagram for the
        /// nominal diameters.
        /// </summary>
        public static DitaText KeinGemeinsamesFallLeitungsRohr() =>
            new DitaText(
                $"Non esiste un tubo disponibile per tutte le sezioni del pluviale.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare la sequenza dei prodotti e il diagramma per i diametri nominali specificati."}</p>
    </div>
  </body>
</html>",
                nameof(KeinGemeinsamesFallLeitungsRohr));

        /// <summary>
        /// The one-line text ends with the bracketed standard reference. The HTML paragraph repeats
        /// the same requirement without that reference.
        /// </summary>
        public static DitaText KeinKappenVentilVorMag() =>
            new DitaText(
                $"Nel condotto di alimentazione di un vaso di espansione a membrana deve essere inclusa una valvola a cappuccio. [DIN EN 12828]",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nel condotto di alimentazione di un vaso di espansione a membrana deve essere inclusa una valvola a cappuccio."}</p>
    </div>
  </body>
</html>",
                nameof(KeinKappenVentilVorMag));

        /// <summary>
        /// Takes the nominal diameter as a bare number after "DN " and the component name in single
        /// quotes. The same sentence is used for both the one-line text and the HTML paragraph.
        /// </summary>
        public static DitaText KeinPassendesFormstueck(string Nennweite, string Bauteilname) =>
            new DitaText(
                $"Non è stato trovato alcun raccordo adatto al DN {Nennweite} nei dati del prodotto per il componente '{Bauteilname}'.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stato trovato alcun raccordo adatto al DN {Nennweite} nei dati del prodotto per il componente '{Bauteilname}'."}</p>
    </div>
  </body>
</html>",
                nameof(KeinPassendesFormstueck));

        /// <summary>
        /// Has the same parameters and nearly the same one-line text as KeinPassendesFormstueck.
        /// The HTML paragraph uses neither argument; instead it states a product system's sizing
        /// limits and a rule requiring DN 90 or DN 100 throughout. That literal contains a run of
        /// spaces between its two sentences.
        /// </summary>
        public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(string Nennweite, string Bauteilname) =>
            new DitaText(
                $"Non è stato trovato un raccordo adatto al DN {Nennweite} nei dati del prodotto per il componente '{Bauteilname}'.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Il dimensionamento non rientra nei limiti di sistema di Geberit Silent-Pro SuperTube.    Secondo le normative Geberit, i pluviali con la ventilazione principale devono essere progettati completamente con DN 90 o DN 100."}</p>
    </div>
  </body>
</html>",
                nameof(KeinPassendesFormstueckBackFlipBottomTurn));

        /// <summary>
        /// Has no parameters and produces one fixed sentence, used for both the one-line text and
        /// the HTML paragraph.
        /// </summary>
        public static DitaText KeinPassendesFormstueckGefunden() =>
            new DitaText(
                $"Non è stato trovato un raccordo adatto.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stato trovato un raccordo adatto."}</p>
    </div>
  </body>
</html>",
                nameof(KeinPassendesFormstueckGefunden));

        /// <summary>
        /// Has no parameters and names no section or pipe. It produces one fixed sentence, used for
        /// both the one-line text and the HTML paragraph.
        /// </summary>
        public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar() =>
            new DitaText(
                $"Non sono disponibili tubi adatti per la sezione parziale.",
                @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non sono disponibili tubi adatti per la sezione parziale."}</p>
    </div>
  </body>
</html>",
                nameof(KeinPassendesRohrFuerTeilstreckeVerfuegbar));
    }
}
