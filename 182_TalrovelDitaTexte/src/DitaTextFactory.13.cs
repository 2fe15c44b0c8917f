/*
 * Builds Italian-language messages about problems in a piping, product and drainage design, each
 * returned as a DitaText. Every public method creates a new DitaText from three strings: a
 * one-line message, an HTML page built by DialogTextAlsHtml from a hint or from the same message,
 * and a key that equals the method's own name. The methods keep no state and need no order of
 * calls. Parameters are only placed into text and never checked.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Wraps a fragment in a fixed HTML page with a UTF-8 content type, an empty title, the
        /// commonltr.css stylesheet and an inline body font, and puts the fragment inside one
        /// paragraph of a task-body div. The template is the format string, so its CSS braces are
        /// doubled as {{ and }}; a single brace there would make string.Format throw
        /// FormatException. The fragment is passed as the argument, so braces inside it need no
        /// escaping. It is inserted as raw markup, which is how the callers' &lt;ul&gt; lists
        /// render as lists.
        /// </summary>
        private static string DialogTextAlsHtml(string inhalt)
        {
            return string.Format(
                "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n" +
                "    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n" +
                "    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n" +
                "  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                inhalt);
        }

        /// <summary>
        /// The plain text and the HTML paragraph use the same sentence, with the name in double
        /// quotes. Interpolating a null name yields an empty string between the quotes.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            return new DitaText($"La sequenza di prodotti del componente \"{Bauteilname}\" non contiene alcun prodotto.", DialogTextAlsHtml(
                $"La sequenza di prodotti del componente \"{Bauteilname}\" non contiene alcun prodotto."), "ProduktFolgeVonBauteilEnthältKeineProdukte");
        }

        /// <summary>
        /// Follows the same pattern as the method above, but puts the component name in single
        /// quotes instead of double quotes.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            return new DitaText($"La sequenza di prodotti del componente '{Bauteilname}' contiene più di un prodotto.", DialogTextAlsHtml(
                $"La sequenza di prodotti del componente '{Bauteilname}' contiene più di un prodotto."), "ProduktFolgeVonBauteilEnthältMehrAls1Produkt");
        }
        
        public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
        {

            // The plain text carries the name, the three connected pipes and the reason. The HTML
            // format string has no {n} placeholders, so string.Format ignores all five arguments
            // and the page shows only the checklist. With Bauteilname "T1", for example, the HTML
            // contains no "T1".
            return new DitaText($"Il prodotto per il componente '{Bauteilname}' con le tubazioni collegate '{Rohr1}', '{Rohr2}', '{Rohr3}' non può essere determinato: {Grund}",
                DialogTextAlsHtml(string.Format(
@"Controllare:     <ul>
  <li>il percorso dei cavi</li>
  <li>le dimensioni delle sezioni collegate</li>
  <li>la sequenza dei tubi delle sezioni collegate</li>
</ul>", Bauteilname, Rohr1, Rohr2, Rohr3, Grund)), "ProduktFuerBauteilKannNichtErmitteltWerden");
        }

        public static DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
        {

            // Four-pipe variant of the message above, for a cross piece. Its format string also
            // has no placeholders, so the six arguments leave the HTML checklist unchanged, and
            // only the plain text names the pipes and the reason.
            return new DitaText($"Il prodotto per il componente '{Bauteilname}' con le tubazioni collegate '{Rohr1}', '{Rohr2}', '{Rohr3}', '{Rohr4}' non può essere determinato: {Grund}",
                DialogTextAlsHtml(
                string.Format(
@"Si prega di controllare:     <ul>
  <li>il passaggio dei cavi</li>
  <li>le dimensioni delle sezioni collegate</li>
  <li>la sequenza dei tubi delle sezioni collegate</li>
</ul>", Bauteilname, Rohr1, Rohr2, Rohr3, Rohr4, Grund)), "ProduktFuerKreuzstueckKannNichtErmitteltWerden");
        }

        public static DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
        {

            // Takes no arguments. The message is fixed text about the named tube sequence, and the
            // HTML holds only the hint to change the routing.
            return new DitaText("La sequenza di tubi \"Silent Pro SuperTube\" non supporta attualmente i pezzi trasversali.",
                DialogTextAlsHtml(
                @"Si prega di modificare di conseguenza l'instradamento delle tubazioni."), "ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden");
        }

        public static DitaText ProduktNichtZugewiesen(string Bauteilname)
        {
            // The interpolated string has no holes and contains no {0}, so string.Format returns
            // it unchanged, and Bauteilname appears only in the plain-text message.
            return new DitaText($"Non è stato ancora selezionato alcun prodotto per il componente '{Bauteilname}'.", DialogTextAlsHtml(
                string.Format(
                $"Selezionare un prodotto nelle opzioni di progettazione o fissare il prodotto nel disegno.", Bauteilname)), "ProduktNichtZugewiesen");
        }


        public static DitaText ProZirkulationskreisIstNurEinThermischesVentilZulaessig()
        {
            // The verbatim string keeps its line breaks and runs of spaces. HTML rendering
            // collapses them, so the list items display as ordinary text.
            return new DitaText($"Nel circuito di circolazione non sono ammesse più valvole termiche in serie.", DialogTextAlsHtml(
                @"Verificare la tecnologia di controllo nei circuiti di circolazione visualizzati.     <ul>
  <li>       Ridurre le valvole termiche a una sola valvola per circuito di circolazione.          </li>
  <li>Per i circuiti di circolazione condivisi, sostituire le valvole termiche con valvole statiche. </li>
</ul>"), "ProZirkulationskreisIstNurEinThermischesVentilZulaessig");
        }

        public static DitaText PumpenLeistungNichtAusreichend()
        {
            // Fixed message and hint; no values from the calculated operating point are passed in
            // or shown.
            return new DitaText($"Il punto di funzionamento calcolato (prevalenza/portata) non può essere coperto con la pompa selezionata.", DialogTextAlsHtml(
                @"Selezionare una pompa adatta nella finestra di selezione del prodotto."), "PumpenLeistungNichtAusreichend");
        }

        public static DitaText PwccRuecklaufFehlendeEingehendeTeilstrecke()
        {
            // The HTML paragraph repeats the plain message word for word instead of giving a
            // separate hint.
            return new DitaText($"Ritorno dell'acqua fredda senza sezione PWC/PWC-C in ingresso.", DialogTextAlsHtml(
                @"Ritorno dell'acqua fredda senza sezione PWC/PWC-C in ingresso."), "PwccRuecklaufFehlendeEingehendeTeilstrecke");
        }

        public static DitaText PwccRuecklaufZuvieleEingehendeTeilstrecken(string anzahlEingehend)
        {
            // anzahlEingehend is already a string, so the caller formats the count. With "3", both
            // texts end in "Numero in entrata: 3.".
            return new DitaText($"Il ritorno dell'acqua fredda può avere esattamente una sola sezione PWC/PWC-C in ingresso. Numero in entrata: {anzahlEingehend}.", DialogTextAlsHtml(
                $"Il ritorno dell'acqua fredda può avere esattamente una sola sezione PWC/PWC-C in ingresso. Numero in entrata: {anzahlEingehend}."), "PwccRuecklaufZuvieleEingehendeTeilstrecken");
        }

        public static DitaText RBZ_AnschluesseImBereichDeckenausfaedelung()
        {
            // From here on, the RBZ_ methods pair a specific message with a short correction hint
            // that switches between two wordings of the same request.
            return new DitaText($"Non ci devono essere collegamenti nell'area della filettatura del soffitto.", DialogTextAlsHtml(
                @"Si prega di correggere il disegno."), "RBZ_AnschluesseImBereichDeckenausfaedelung");
        }

        public static DitaText RBZ_AnschlussAufAnbindeHöhe()
        {
            return new DitaText($"L'attacco dell'utenza non deve trovarsi all'altezza dell'attacco.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_AnschlussAufAnbindeHöhe");
        }

        public static DitaText RBZ_AnschlussAufRückführungsHöhe()
        {
            return new DitaText($"L'allacciamento dell'utenza non deve essere situato al livello del ritorno.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_AnschlussAufRückführungsHöhe");
        }

        public static DitaText RBZ_BauteilAnschlussFase(string FaseLength)
        {
            // The HTML format has no placeholder, so FaseLength is dropped there and appears only
            // in the plain text. With "5", the message ends "smusso di 5." while the page only
            // asks for the drawing to be corrected.
            return new DitaText($"Il componente non può essere collegato a un tubo verticale con uno smusso di {FaseLength}.", DialogTextAlsHtml(
                string.Format("Correggere il disegno.", FaseLength)), "RBZ_BauteilAnschlussFase");
            
        }

        public static DitaText RBZ_BauteilAnschlussleitungHoehe(string SammelAnschlussHeight)
        {
            // SammelAnschlussHeight appears only in the plain text, because the HTML format string
            // has no placeholder for it.
            return new DitaText($"Il componente non può essere collegato a un tubo di collegamento con un'altezza di {SammelAnschlussHeight}", DialogTextAlsHtml(
                string.Format("Correggere il disegno.", SammelAnschlussHeight)), "RBZ_BauteilAnschlussleitungHoehe");
            
        }

        public static DitaText RBZ_BauteilAnschlussUebereinander()
        {
            return new DitaText($"I collegamenti delle utenze non devono essere sovrapposti.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_BauteilAnschlussUebereinander");
        }

        public static DitaText RBZ_BauteilAnschlussZuDicht()
        {
            return new DitaText($"I collegamenti delle utenze sono troppo vicini.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_BauteilAnschlussZuDicht");
        }

        public static DitaText RBZ_BauteilFase(string FaseLength)
        {
            // Produces the same plain sentence and hint as RBZ_BauteilAnschlussFase. Only the key
            // differs, so the two cases can be told apart by key but not by text.
            return new DitaText($"Il componente non può essere collegato a un tubo verticale con uno smusso di {FaseLength}.", DialogTextAlsHtml(
                string.Format("Correggere il disegno.", FaseLength)), "RBZ_BauteilFase");
            
        }

        public static DitaText RBZ_BauteilVerteillleitung(string Verzug)
        {
            // Verzug fills the height slot of the sentence; with "10" the text ends "un'altezza di
            // 10.". As in the methods above, the HTML ignores it.
            return new DitaText($"Il componente non può essere collegato a un tubo di distribuzione con un'altezza di {Verzug}.", DialogTextAlsHtml(
                string.Format("Correggere il disegno.", Verzug)), "RBZ_BauteilVerteillleitung");
           
        }

        public static DitaText RBZ_BeluefungsventilZwischenVerbraucher()
        {
            return new DitaText($"La valvola di ventilazione non può essere collocata tra le ultime due utenze.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_BeluefungsventilZwischenVerbraucher");
        }

        public static DitaText RBZ_DeckenausfaedelungHoeheZuGering()
        {
            // The 1.75 m minimum exists here only as text inside the message; this method checks
            // no height.
            return new DitaText($"Il sistema di distribuzione superiore deve trovarsi ad almeno 1,75 m sopra il pavimento nel caso di una filettatura a soffitto.", DialogTextAlsHtml(
                @"Si prega di correggere il disegno."), "RBZ_DeckenausfaedelungHoeheZuGering");
        }

        public static DitaText RBZ_DirekteNebenlueftungAbstand()
        {
            return new DitaText($"La ventilazione secondaria diretta non può essere progettata a causa della distanza verticale insufficiente.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_DirekteNebenlueftungAbstand");
        }

        public static DitaText RBZ_DirekteNebenlueftungRaumgrenze()
        {
            return new DitaText($"La ventilazione secondaria diretta non può essere progettata al di fuori dei confini della stanza.", DialogTextAlsHtml(
                @"Si prega di correggere il disegno."), "RBZ_DirekteNebenlueftungRaumgrenze");
        }

        public static DitaText RBZ_FaseBelueftungsVentil()
        {
            return new DitaText($"Non è possibile creare uno smusso per la valvola di ventilazione sul tubo di collegamento collettivo.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_FaseBelueftungsVentil");
        }

        public static DitaText RBZ_FettUndSwNichtZulaessig()
        {
            // Instead of the generic correction request, the HTML gives a full sentence of advice.
            return new DitaText($"Non è consentita la combinazione di utenze con collegamenti a SW e a grasso.", DialogTextAlsHtml(
                @"Si prega di non combinare utenze con collegamenti all'acqua e al grasso in un unico locale."), "RBZ_FettUndSwNichtZulaessig");
        }

        public static DitaText RBZ_HorizontaleLeitungZuNaheAnAnschluss()
        {
            return new DitaText($"Un tubo orizzontale in entrata si trova nell'area di un collegamento di un componente.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_HorizontaleLeitungZuNaheAnAnschluss");
        }

        public static DitaText RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich()
        {
            return new DitaText($"La costruzione non è possibile all'interno dei confini della stanza.", DialogTextAlsHtml(
                @"Si prega di correggere il disegno."), "RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich");
        }

        public static DitaText RBZ_RaumHoeheZuGering()
        {
            return new DitaText($"L'altezza della stanza è troppo bassa.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_RaumHoeheZuGering");
        }

        public static DitaText RBZ_SammelleitungFase(string FaseLength)
        {
            // Follows the same pattern as the other Fase methods: FaseLength reaches only the
            // plain-text message about collective pipes.
            return new DitaText($"Le tubazioni collettive non possono essere collegate a un tubo verticale con uno smusso di {FaseLength}.", DialogTextAlsHtml(
                string.Format("Correggere il disegno.", FaseLength)), "RBZ_SammelleitungFase");
            
        }

        public static DitaText RBZ_UmlueftungAbstand()
        {
            // This method and the two after it share the generic hint. They differ only in the
            // shortfall the message names: distance, horizontal distance, or a room height below
            // the draught height.
            return new DitaText($"La circolazione dell'aria non può essere progettata a causa della distanza insufficiente.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_UmlueftungAbstand");
        }

        public static DitaText RBZ_UmlueftungAbstandHorizontal()
        {
            return new DitaText($"La circolazione dell'aria non può essere progettata a causa della distanza orizzontale insufficiente.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_UmlueftungAbstandHorizontal");
        }

        public static DitaText RBZ_UmlueftungRaumgrenze()
        {
            return new DitaText($"Non è possibile progettare la circolazione dell'aria perché l'altezza della stanza è inferiore all'altezza del tiraggio.", DialogTextAlsHtml(
                @"Correggere il disegno."), "RBZ_UmlueftungRaumgrenze");
        }
    }
}
