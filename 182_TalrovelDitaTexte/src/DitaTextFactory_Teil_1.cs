/*
 * Builds the Italian user-facing messages that report problems found in a piping and hydraulic
 * calculation, such as pressure losses, circulation circuits, generator groups and pipe sizing.
 * Each public static method returns a new DitaText from three arguments: a one-line plain-text
 * message, a complete HTML page, and a string equal to the method's own name. The HTML page is the
 * same template in every method, with a UTF-8 meta tag, a relative link to commonltr.css and an
 * inline body font rule, around one paragraph inside a taskbody div. The methods share no state
 * and do not depend on one another, so they can be called in any order, and each call builds fresh
 * strings. Every parameter is a string, so callers format numbers and units before passing them
 * in.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a component whose pressure loss cannot be computed, naming it by the
        /// caller-supplied Bauteil text.
        /// </summary>
        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden( string Bauteil)
        {

            // The headline and the HTML paragraph are the same sentence with Bauteil between
            // escaped quotes. In the verbatim HTML string, doubled quotes become single quotes and
            // the doubled braces in the style rule become literal braces, so the CSS reads body {
            // ... }. The nested $"..." is an ordinary interpolated string inside a hole, so its \"
            // escapes apply. For example, Bauteil "RV 1" gives ...per il componente "RV 1". in
            // both places.
            return new DitaText($"La perdita di pressione non può essere calcolata per il componente \"{Bauteil}\".", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La perdita di pressione non può essere calcolata per il componente \"{Bauteil}\"."}</p>
    </div>
  </body>
</html>", "DruckverlustFuerBauteilKannNichtBerechnetWerden");
        }
        /// <summary>
        /// Takes the backflow preventer's pressure loss and the allowed maximum as preformatted
        /// strings. Nothing is compared here; the caller decides that the limit was exceeded.
        /// </summary>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        {

            // Both values appear only in the plain-text headline. The HTML paragraph carries a
            // fixed instruction to choose another product, so a reader of the HTML page alone does
            // not see the numbers. The inner $"..." has no holes and yields its literal text.
            return new DitaText($"La perdita di pressione {druckverlustRueckFlussVerhinderer} per il dispositivo blocca-riflusso selezionato supera la perdita di pressione massima di {maximalerDruckverlust}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Selezionare un altro prodotto."}</p>
    </div>
  </body>
</html>", "DruckZuGrossFuerRueckflussVerhinderer");
        }
        /// <summary>
        /// The count of sections created by splitting arrives as a string, so any number formatting
        /// happens in the caller.
        /// </summary>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        {

            // The same sentence appears in the headline and in the paragraph, and the count is
            // inserted directly after an escaped quote character in both. For example, "3"
            // produces Le sezioni "3 sono state create....
            return new DitaText($"Le sezioni \"{splitTeilstreckenAnzahl} sono state create dividendo le sezioni dopo il passaggio da verticale a orizzontale.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Le sezioni \"{splitTeilstreckenAnzahl} sono state create dividendo le sezioni dopo il passaggio da verticale a orizzontale."}</p>
    </div>
  </body>
</html>", "DurchSplitErzeugteTeilstrecken");
        }
        /// <summary>
        /// Takes no parameters, so every call produces identical content.
        /// </summary>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        {

            // The headline is a short rule that dynamic valves must not be connected in series.
            // The HTML paragraph explains it: a flow or differential-pressure regulator must not
            // sit upstream of a flow-regulating thermostatic valve, because the valves influence
            // each other.
            return new DitaText("Le valvole dinamiche non devono essere collegate in serie.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Non è consentito installare un regolatore di portata o di pressione differenziale a monte di una valvola termostatica a regolazione di portata. Le valvole si influenzano a vicenda."}</p>
    </div>
  </body>
</html>", "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");
        }
        /// <summary>
        /// Takes the connection value and the required minimum nominal width as separate
        /// preformatted strings.
        /// </summary>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        {

            // The two values are placed next to each other with a single space and no connecting
            // word. For example, "DU 2" and "DN 50" read ...il valore di connessione DU 2 DN 50.
            // The HTML paragraph leaves both out and advises checking the value or choosing pipe
            // series in the options.
            return new DitaText($"Non sono disponibili tubi il cui diametro nominale sia maggiore o uguale al diametro nominale richiesto per il valore di connessione {duWert} {mindestNennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare il valore di connessione specificato o selezionare le serie di tubi nelle opzioni che contengono il diametro nominale richiesto (o superiore)."}</p>
    </div>
  </body>
</html>", "EALmitFestemDuNichtKorrektDimensioniert");
        }
        /// <summary>
        /// Parameterless message for a pressure-regulating unit that is fed by more than one
        /// pressure stage.
        /// </summary>
        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        {

            // The headline and the paragraph share one literal sentence. This message and the
            // following parameterless ones use plain literals where the content is fixed.
            return new DitaText("Un'unità di regolazione della pressione può essere alimentata da un solo stadio di pressione.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un'unità di regolazione della pressione può essere alimentata da un solo stadio di pressione."}</p>
    </div>
  </body>
</html>", "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");
        }
        /// <summary>
        /// Parameterless message stating that a PWH section must not contain a circulation pump.
        /// </summary>
        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        {

            // Same literal sentence in both parts; PWH is kept as written in the Italian text.
            return new DitaText("Una sezione PWH non deve contenere una pompa di circolazione.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Una sezione PWH non deve contenere una pompa di circolazione."}</p>
    </div>
  </body>
</html>", "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");
        }
        /// <summary>
        /// Parameterless message for a circulation pipe that contains pressure-regulating
        /// components.
        /// </summary>
        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        {

            // The headline and the paragraph match word for word.
            return new DitaText("Un tubo di circolazione non deve contenere componenti di regolazione della pressione.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un tubo di circolazione non deve contenere componenti di regolazione della pressione."}</p>
    </div>
  </body>
</html>", "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");
        }
        /// <summary>
        /// Parameterless message for a single-chamber distributor connected to two different fluids
        /// at once.
        /// </summary>
        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        {

            // The headline and the paragraph repeat the same sentence.
            return new DitaText("Un collettore a camera singola non può essere collegato contemporaneamente a due liquidi diversi.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un collettore a camera singola non può essere collegato contemporaneamente a due liquidi diversi."}</p>
    </div>
  </body>
</html>", "EinkammernVerteilerHatKeinEindeutigesMedium");
        }
        /// <summary>
        /// Reports an injection valve used outside a bypass circuit.
        /// </summary>
        public static DitaText EinspritzventilAusserhalbVonBypass()
        {

            // The headline states the rule that injection valves need a bypass. The HTML paragraph
            // only asks the user to check the intended use and the installation, so the two parts
            // carry different text.
            return new DitaText("Una valvola di iniezione può essere utilizzata solo in combinazione con un circuito di bypass.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Verificare l'uso previsto e la situazione di installazione."}</p>
    </div>
  </body>
</html>", "EinspritzventilAusserhalbVonBypass");
        }
        /// <summary>
        /// The reverse case of the previous message: a bypass was recognised but has no injection
        /// valve.
        /// </summary>
        public static DitaText EinspritzventilFehltInBypass()
        {

            // Two sentences, a finding and an instruction, are shared unchanged by the headline
            // and the paragraph.
            return new DitaText("È stato riconosciuto un circuito di bypass. Aggiungere una valvola di iniezione.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"È stato riconosciuto un circuito di bypass. Aggiungere una valvola di iniezione."}</p>
    </div>
  </body>
</html>", "EinspritzventilFehltInBypass");
        }
        /// <summary>
        /// Takes the connection's nominal width as preformatted text.
        /// </summary>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        {

            // The width appears only in the headline. The HTML paragraph tells the user to select
            // pipe series that contain the connection's nominal width, or a larger one, for the
            // connected drainage objects.
            return new DitaText($"Non sono disponibili tubi il cui diametro nominale sia maggiore o uguale al diametro nominale del collegamento {anschlussNennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Selezionare la serie di tubi nelle opzioni che contengono il diametro nominale di connessione (o superiore) degli oggetti di drenaggio collegati."}</p>
    </div>
  </body>
</html>", "EinzelanschlussLeitungNichtKorrektDimensioniert");
        }
        /// <summary>
        /// Anzahl_Pumpen is the number of pumps found, passed as text, for example "2".
        /// </summary>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {

            // The count sits in parentheses after trovato, so "2" gives (trovato: 2). The HTML
            // paragraph asks the user to delete the extra pumps without repeating the count.
            return new DitaText($"Un circuito di circolazione può contenere solo una pompa (trovato: {Anzahl_Pumpen}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Eliminare le pompe inserite in aggiunta."}</p>
    </div>
  </body>
</html>", "EinZirkulationskreisDarfNurEinePumpeEnthalten");
        }
        /// <summary>
        /// A variant of the one-pump rule for circuits with an apartment transfer station, which
        /// already contains a pump.
        /// </summary>
        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {

            // The headline adds a second sentence about the station's built-in pump. The paragraph
            // wording differs slightly from the previous method's (aggiunte instead of inserite in
            // aggiunta).
            return new DitaText($"Un circuito di circolazione può contenere solo una pompa (trovato: {Anzahl_Pumpen}). Si noti che la stazione di trasferimento dell'appartamento contiene già una pompa.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Eliminare le pompe aggiunte."}</p>
    </div>
  </body>
</html>", "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");
        }
        /// <summary>
        /// Four preformatted values: the comfort class reached now, the class that would be
        /// possible, the draw-off flow needed for it, and the current flow. Their order in the
        /// signature matches their order in the headline.
        /// </summary>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom,
            string aktuellervolumenstrom)
        {
     
            // The values appear only in the headline. The paragraph's inner verbatim string keeps
            // its leading spaces and line breaks and puts a ul list with two remedies (raise the
            // design flow or the available draw-off pressure) inside the p element.
            return new DitaText($"La portata massima del volume di prelievo consente la classe di comfort {aktuellekomfortklasse}. La classe di comfort {ausstosszeitkomfortklasse} è possibile con un flusso di volume di estrazione di {ausstosszeitkomfortklassenvolumenstrom} (attualmente: {aktuellervolumenstrom}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"       Aumentare la portata di estrazione di:       <ul>
  <li>Aumentando la portata di calcolo</li>
  <li>Aumentando la pressione di prelievo disponibile</li>
</ul>"}</p>
    </div>
  </body>
</html>", "EntnahmeKleinerAlsMöglicheKomfortklassen");
        }
        /// <summary>
        /// optionaleDetails is appended right after the period with no separator, so the caller
        /// adds any leading space. An empty string, or null (which C# interpolation renders as
        /// empty), leaves just the fixed sentence.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
       
            // The same composed sentence, details included, goes into both the headline and the
            // paragraph. The text says the result is recalculated because the saved result format
            // changed.
            return new DitaText($"Il calcolo viene ricalcolato perché il formato del risultato salvato è cambiato.{optionaleDetails}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Il calcolo viene ricalcolato perché il formato del risultato salvato è cambiato.{optionaleDetails}"}</p>
    </div>
  </body>
</html>", "ErgebnisKonnteNichtGeladenWerden");
        }
        /// <summary>
        /// Wraps an error message from the caller about the first flow path that could not be
        /// sized.
        /// </summary>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {

            // Fehlermeldung follows a colon and a space, unchanged and identical in both parts.
            // For example, "DN too small" gives Primo percorso di flusso non dimensionabile: DN
            // too small.
            return new DitaText($"Primo percorso di flusso non dimensionabile: {Fehlermeldung}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Primo percorso di flusso non dimensionabile: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", "ErsterFliesswegNichtDimensionierbar");
        }
        /// <summary>
        /// Parameterless message for a generator group in which some outputs are not specified.
        /// </summary>
        public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
        {

            // The headline string starts with a space and uses generatore. The paragraph uses
            // produttore and adds a second sentence asking for the output of every producer in the
            // group. The $ prefix has no holes here, so the headline is a fixed string.
            return new DitaText($" È necessario specificare l'uscita di ciascun generatore.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"È necessario specificare l'uscita di ciascun produttore. Inserire l'output per tutti i produttori del gruppo."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeAbgabeleistungenFehlen");
        }
        /// <summary>
        /// Parameterless message for generators in one group that use different fluids.
        /// </summary>
        public static DitaText ErzeugergruppeFluideUnterschiedlich()
        {
     
            // The headline is one sentence. The paragraph restates it, using generatori instead of
            // produttori, and asks for the same fluid on all generators.
            return new DitaText("I produttori non devono avere fluidi diversi.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"I generatori non devono avere fluidi diversi. Si prega di specificare lo stesso fluido per i generatori."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeFluideUnterschiedlich");
        }
        /// <summary>
        /// Parameterless message for a missing hydraulic separator, buffer tank or heat exchanger
        /// between the generator group and the consumer.
        /// </summary>
        public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        {

            // The headline and the paragraph share this literal sentence unchanged.
            return new DitaText("Non ci sono separatori idraulici, serbatoi tampone o scambiatori di calore tra il gruppo produttore e il consumatore.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Non ci sono separatori idraulici, serbatoi tampone o scambiatori di calore tra il gruppo produttore e il consumatore."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeHydraulischeTrennungFehlt");
        }
        /// <summary>
        /// Takes two preformatted power strings; the kW suffix in the names implies the caller
        /// formats them in kilowatts.
        /// </summary>
        public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {

            // The generator output and the largest consumer load appear in parentheses in both
            // parts. This method compares one cooling or heating generator with the consumer, and
            // the next method uses the group's total.
            return new DitaText($"L'uscita del generatore di raffreddamento/riscaldamento ({erzeugerLeistungInkW}) non è sufficiente per alimentare l'utenza maggiore ({verbraucherLeistungInkW}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"L'uscita del generatore di raffreddamento/riscaldamento ({erzeugerLeistungInkW}) non è sufficiente per alimentare l'utenza maggiore ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeQAbgabeZuKlein");
        }
        /// <summary>
        /// Same parameter pair as the previous method, for the group's combined output instead of
        /// one generator.
        /// </summary>
        public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {

            // The text is identical in both parts. For example, "40 kW" and "55 kW" read (40 kW)
            // ... (55 kW). Only the wording about the group distinguishes it from the
            // single-generator message.
            return new DitaText($"La produzione del gruppo di produttori ({erzeugerLeistungInkW}) non è sufficiente a rifornire il consumatore più grande ({verbraucherLeistungInkW}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La produzione del gruppo di produttori ({erzeugerLeistungInkW}) non è sufficiente a rifornire il consumatore più grande ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeSummeQAbgabeZuKlein");
        }
        /// <summary>
        /// Parameterless message for flow temperatures that differ within one hydraulic section.
        /// </summary>
        public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        {
 
            // The paragraph repeats the headline and adds an instruction to check the flow
            // temperatures of mixers and generators.
            return new DitaText("Le temperature di mandata all'interno di una sezione idraulica devono essere identiche.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Le temperature di mandata all'interno di una sezione idraulica devono essere identiche. Controllare le temperature di mandata di miscelatori e generatori."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeVorlauftemperaturenUnterschiedlich");
        }
        /// <summary>
        /// Parameterless message for a return section that is not connected to a flow section of
        /// the same heat or cooling generator.
        /// </summary>
        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {

            // The headline and the paragraph match; they state that no hydraulic circuit can be
            // formed.
            return new DitaText("Non è possibile formare un circuito idraulico, poiché il flusso di ritorno non inizia da una sezione di mandata dello stesso generatore di calore o di raffreddamento.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Non è possibile formare un circuito idraulico, poiché il flusso di ritorno non inizia da una sezione di mandata dello stesso generatore di calore o di raffreddamento."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst");
        }
        /// <summary>
        /// Parameterless message for a cold-water circulation section with no cold-water flow path
        /// from the same chiller.
        /// </summary>
        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {

            // The same literal sentence is used for both parts.
            return new DitaText("Non esiste un percorso di flusso dell'acqua fredda dello stesso dispositivo di raffreddamento dell'acqua fredda collegato a questa sezione di circolazione dell'acqua fredda.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Non esiste un percorso di flusso dell'acqua fredda dello stesso dispositivo di raffreddamento dell'acqua fredda collegato a questa sezione di circolazione dell'acqua fredda."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
        }
        /// <summary>
        /// Parameterless message for a warm-water circulation section without a matching flow path.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
     
            // The text used in both parts states that a circulation flow path must begin with a
            // layer connector.
            return new DitaText("Il percorso del flusso di circolazione deve iniziare con un connettore di strato.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il percorso del flusso di circolazione deve iniziare con un connettore di strato."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
        }
        /// <summary>
        /// Takes the pipe-or-component connection name, the component and its connection, in the
        /// order they appear in the headline.
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string RohrOderBauteilAnschlussName, string Bauteil, string Anschluss)
        {

            // All three values appear only in the headline. The paragraph's inner verbatim string
            // holds a ul list that asks the user to check the pipe sequence and the component's
            // product sequence, and it sits inside the p element.
            return new DitaText($"Non è possibile determinare il collegamento a {RohrOderBauteilAnschlussName} per il componente {Bauteil} con il collegamento {Anschluss}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Si prega di controllare    <ul>
  <li>la sequenza dei tubi</li>
  <li>la sequenza dei prodotti del componente</li>
</ul>"}</p>
    </div>
  </body>
</html>", "EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden");
        }
        /// <summary>
        /// Parameterless message for a cold-water circulation circuit that cannot be formed.
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {

            // The inner $"..." has no holes, so the paragraph equals the fixed headline sentence.
            return new DitaText("Non è possibile creare circuiti di circolazione poiché la circolazione non inizia da una sezione di acqua fredda dello stesso dispositivo di raffreddamento dell'acqua fredda.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è possibile creare circuiti di circolazione poiché la circolazione non inizia da una sezione di acqua fredda dello stesso dispositivo di raffreddamento dell'acqua fredda."}</p>
    </div>
  </body>
</html>", "EsKannKeinKaltwasserZirkulationsKreisGebildetWerden");
        }
        /// <summary>
        /// Parameterless warm-water counterpart of the previous message, naming the domestic
        /// hot-water heater.
        /// </summary>
        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {

            // Both parts carry the same literal sentence. As in every method here, the last
            // argument is the method's own name as a string.
            return new DitaText("Non è possibile creare circuiti di circolazione, poiché la circolazione non inizia da una sezione di acqua calda dello stesso riscaldatore di acqua calda sanitaria.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è possibile creare circuiti di circolazione, poiché la circolazione non inizia da una sezione di acqua calda dello stesso riscaldatore di acqua calda sanitaria."}</p>
    </div>
  </body>
</html>", "EsKannKeinWarmwasserZirkulationsKreisGebildetWerden");
        }
    }
}
