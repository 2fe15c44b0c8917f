/*
 * Builds the Italian diagnostic messages for checks on flushing paths, flushing controls, flow
 * dividers, branch pipes, fresh-water stations and pressure reducers. Each message is a DitaText
 * made from a one-line short text, an HTML page and the name of the method that built it. Every
 * method sets a short text and, for many messages, a longer explanation. It usually appends a
 * bracketed source tag to the short text, then wraps either the short or the long text between two
 * shared HTML fragments. The fragments are static fields of this partial class, so any other part
 * of DitaTextFactory can read or reassign them, and every later message uses the new value.
 * Parameters arrive as already formatted strings and are inserted unchanged.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Opening half of every HTML page. It declares UTF-8 so the accented Italian text renders,
        /// links a shared stylesheet, sets the body font, leaves the title empty and ends inside an
        /// open paragraph that each method fills with one text.
        /// </summary>
        private static string sDiaHeader_Start = "\r\n<html>\r\n" +
            "  <head>\r\n" +
            "    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n" +
            "    <title></title>\r\n" +
            "    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n" +
            "    <style type=\"text/css\">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>\r\n" +
            "  </head>\r\n" +
            "  <body>\r\n" +
            "    <div class=\"body taskbody\">\r\n" +
            "        <p class=\"p\">";

        /// <summary>
        /// Closes the paragraph, div, body and html elements that sDiaHeader_Start opened, so the
        /// two must always wrap exactly one text as a pair. Neither field is readonly, so
        /// reassigning one anywhere in the class changes every message built afterwards.
        /// </summary>
        private static string sDiaHeader_End = "</p>\r\n" +
            "    </div>\r\n" +
            "  </body>\r\n" +
            "</html>";

        /// <summary>
        /// The short text is used twice: with a bracketed source tag as the one-line message, and
        /// untagged as the HTML body. The last argument repeats the method name as the message key.
        /// </summary>
        public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            string sMassageKurz = "Ogni percorso di lavaggio con circolazione di acqua fredda deve contenere esattamente una valvola di regolazione dell'acqua fredda.";

            var msg =  new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten");
            return msg;
        }

        /// <summary>
        /// Same shape as the method above, with the short text reused as the HTML body. The B-valve
        /// method below differs only in the valve letter and the key.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            string sMassageKurz = "Ogni percorso di flusso di risciacquo deve contenere esattamente una valvola di risciacquo A.";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "SpuelfliesswegMussGenauEinAVentilEnthalten");
        }

        public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            string sMassageKurz = "Ogni percorso di flusso di risciacquo deve contenere esattamente una valvola di risciacquo B.";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "SpuelfliesswegMussGenauEinBVentilEnthalten");
        }

        /// <summary>
        /// The short text gets no bracketed tag here, so the one-line message is exactly the
        /// paragraph text inside the HTML.
        /// </summary>
        public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            string sMassageKurz = "L'inizio del percorso del flusso di lavaggio non è collegato a una sezione PWC.";

            return new DitaText(sMassageKurz, $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "SpuelfliesswegNichtMitPwcVerbunden");
        }

        /// <summary>
        /// The short text has no closing period, so in the one-line message the bracketed tag
        /// follows the last word directly.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            string sMassageKurz = "Le tubazioni di risciacquo non sono supportate dietro un anello";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "SpuelleitungHinterRing");
        }

        /// <summary>
        /// Short and long texts differ. The tagged short text states the rule, while the HTML
        /// carries only the remedy, so a reader of the HTML alone never sees the rule. The $
        /// prefixes below have no placeholders to fill and act as plain literals.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            string sMassageKurz = $"Le utenze rilevanti per il risciacquo sono consentite solo al di fuori delle reti ad anello.";
            string sMassageLang = $"Si prega di rimuovere la proprietà \"rilevante per il risciacquo\" nelle proprietà dei componenti dell'utenza o di rimuovere la tecnologia di risciacquo.";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt");
        }

        /// <summary>
        /// The HTML text is written inline instead of held in a variable. Its leading space sits
        /// right after the open paragraph tag and is collapsed by HTML whitespace rules when
        /// rendered.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            string sMassageKurz = "L'armatura di misura Control-Plus non può essere collegata a un HS2.";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start} Selezionare un HS2 con misura di portata integrata.{sDiaHeader_End}", "Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden");
        }

        /// <summary>
        /// The HTML body carries a fixed inline recommendation that differs from the short text, so
        /// the two outputs say different things.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            string sMassageKurz = "Unità di risciacquo terminale senza chiusura di ispezione.";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}Telviro raccomanda di progettare una valvola a sede angolare per l'ispezione nella sezione precedente per le unità di lavaggio terminali.{sDiaHeader_End}", "Spueltechnik_FehlendeAbsperrung");
        }

        /// <summary>
        /// One of five methods (missing master, slave, leak set, logic, timer set) with the same
        /// shape: the short text names the missing assignment and the remedy, gets the tag, and is
        /// reused verbatim as the HTML body.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            string sMassageKurz = "Non è stato assegnato alcun master a una valvola, modificare la proprietà del controllo aggiunto a un componente in 'Sì'!";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "Spueltechnik_FehlenderMaster");
        }

        public static DitaText Spueltechnik_FehlenderSlave()
        {
            string sMassageKurz = "A nessuna valvola è stato assegnato uno slave, modificare la proprietà del controllo aggiunto a un componente in 'Sì'!";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "Spueltechnik_FehlenderSlave");
        }

        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            string sMassageKurz = "Un set di perdite non è stato assegnato a nessuna valvola, modificare la proprietà del controllo aggiunto a un componente in 'Sì'!";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "Spueltechnik_KeinVentilMitLeckageset");
        }

        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            string sMassageKurz = "Non è stata assegnata alcuna logica a una valvola, modificare la proprietà del controllo aggiunto a un componente in 'Sì'!";
            
            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "Spueltechnik_KeinVentilMitLogic");
        }

        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            string sMassageKurz = "Un set di timer non è stato assegnato a nessuna valvola, modificare la proprietà del controllo aggiunto a un componente in 'Sì'!";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "Spueltechnik_KeinVentilMitTimerset");
        }

        /// <summary>
        /// No tag on the short text, and the HTML carries only the remedy. The message depends on
        /// no computed value; the check that triggers it lies outside this code.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            string sMassageKurz = "È stata superata la capacità massima di risciacquo dell'HS2 secondo le raccomandazioni del produttore.";
            string sMassageLang = $"Si prega di modificare il DMB o di suddividere la capacità di lavaggio tra più percorsi di flusso.";

            return new DitaText(sMassageKurz, $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten");
        }

        /// <summary>
        /// Both parameters go into the short text as given. With AnzahlTeilstrecken "3" and
        /// umgebungstemperaturMax "25 °C" it reads "3 Le sezioni non sono lavate e hanno una
        /// temperatura ambiente &gt; 25 °C.", followed by a bracketed standard reference. Any unit
        /// has to be part of the passed string, since nothing is added here.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            string sMassageKurz = $"{AnzahlTeilstrecken} Le sezioni non sono lavate e hanno una temperatura ambiente > {umgebungstemperaturMax}.";
            string sMassageLang = $"Spurgare le sezioni utilizzando dispositivi di risciacquo dei terminali o controllare le temperature ambiente.";

            return new DitaText($"{sMassageKurz} [DIN 1988-200 | Paragrafo 3.6]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden");
        }

        /// <summary>
        /// The short text ends in a trailing space. No tag is appended here, so that space stays at
        /// the end of the one-line message.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            string sMassageKurz = "Il componente per il collegamento generale del sistema di controllo non è più supportato. ";
            string sMassageLang = $"Si prega di inserire il controllo direttamente nei componenti di LORRIVAN.";

            return new DitaText(sMassageKurz, $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "Spueltechnik_VeralteteSymbole");
        }

        /// <summary>
        /// Leitungslaenge is inserted as is after "da". A value of "12 m" gives "...tubo di
        /// derivazione da 12 m.", and the bracketed standard reference is appended after the
        /// period.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            string sMassageKurz = $"I componenti a flusso sporadico sono stati collegati con un tubo di derivazione da {Leitungslaenge}.";
            string sMassageLang = $"Verificare la lunghezza e il diametro nominale della diramazione.   ";

            // Adding sDiaHeader_Start and sMassageLang inside the placeholder gives the same
            // string as placing them side by side. The trailing spaces of the long text end up
            // just before the closing paragraph tag.
            return new DitaText($"{sMassageKurz} [DIN 1988-200 | Paragrafo 10.2.5]", $"{sDiaHeader_Start + $"{sMassageLang}"}{sDiaHeader_End}", "StichleitungZuEinemNurSporadischDurchflossenenBauteil");
        }

        /// <summary>
        /// Success counterpart of the warning above, with the same bracketed reference. Its HTML
        /// explains that the warning depends on the ratio of branch length to inner diameter,
        /// compared against a length/diameter ratio kept in the options.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            string sMassageKurz = "Tutte le tubazioni di collegamento a componenti che scorrono sporadicamente non sono a rischio di ristagno.";
            string sMassageLang = "Se un tubo di collegamento a un componente con flusso sporadico è a rischio di ristagno dipende dal rapporto tra la lunghezza del tubo di collegamento e il diametro interno del tubo. Se questo rapporto è superiore al rapporto \"lunghezza/diametro\" memorizzato nelle opzioni, verrà generato un messaggio corrispondente.";

            return new DitaText($"{sMassageKurz} [DIN 1988-200 | Paragrafo 10.2.5]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success");
        }

        /// <summary>
        /// The long text contains runs of spaces and trailing spaces. These stay in the raw HTML
        /// string but collapse to single spaces when rendered.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            string sMassageKurz = "Il divisore di flusso si trova in una sezione non circolante o non flussata del PWC.";
            string sMassageLang = $"Per garantire il funzionamento del divisore di flusso, è necessario un flusso forzato.    Si prega di integrare il percorso del flusso con utenze o tecnologie di risciacquo rilevanti.   ";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "StroemungsteilerOhneSpuelung");
        }

        /// <summary>
        /// The short text is used both as the tagged one-line message and as the HTML body.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation()
        {
            string sMassageKurz = "Divisore di flusso nella sezione PWH non circolante. La sezione deve essere collegata alla circolazione.";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageKurz}{sDiaHeader_End}", "StroemungsteilerOhneZirkulation");
        }

        /// <summary>
        /// The four preformatted values appear in parentheses in this order: maximum draw, peak
        /// flow, circulation flow, total. Nothing here adds or compares them, so the total shown is
        /// exactly what the caller passes as geforderteEntnahme.
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            string sMassageKurz = $"La portata volumetrica massima di prelievo della stazione di acqua dolce KTS di ({maximaleEntnahme}) è superata dalla portata volumetrica di picco ({spitzenVolumenstrom}) più la portata volumetrica di ricircolo ({zirkulationsVolumenstrom}). Totale: ({geforderteEntnahme}).";
            string sMassageLang = "      La portata di picco del calcolo della rete di tubazioni secondo la norma DIN 1988-300 (secondo picco) può discostarsi notevolmente dal picco minuto, utilizzato per il dimensionamento del riscaldamento dell'acqua calda sanitaria secondo la norma DIN EN 12831-3, a seconda dell'uso e della proprietà. Tuttavia, se la portata di picco calcolata è richiesta per un periodo di tempo più lungo, è necessario scegliere un prodotto adeguato.   ";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "ThermoBoxMaximaleEntnahmeUeberschritten");
        }

        /// <summary>
        /// thermobox and auslegungstemp appear only in the short text. The HTML body is fixed text
        /// that is the same on every call, whatever plant or temperature is passed.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            string sMassageKurz = $"L'impianto {thermobox} è stato progettato utilizzando la progettazione rapida con una temperatura di mandata di {auslegungstemp}.";
            string sMassageLang = $"   Per un calcolo dettagliato della stazione dell'acqua dolce, compreso il serbatoio tampone e le altre temperature del sistema, compilare il modulo di inserimento dati KTS e inviarlo a kts@freshwater-station.example.   Dopo la progettazione dettagliata, fissare il prodotto.   ";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "ThermoBoxOhneProdukt");
        }

        /// <summary>
        /// With aktuelle_laenge "35 m" and maximale_laenge "30 m", the short text shows 35 m as the
        /// pipe length and 30 m in parentheses as the maximum. The long text is markup
        /// ("Controllare" plus a two-item unordered list) and goes into the HTML without escaping.
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            string sMassageKurz = $"Il flusso igienico attraverso il tubo ad anello non può essere garantito per tubi di lunghezza {aktuelle_laenge} (lunghezza massima {maximale_laenge}).";
            string sMassageLang = $"Controllare " +
                $"   <ul>\r\n" +
                $"  <li>il percorso del tubo</li>\r\n" +
                $"  <li>le lunghezze reali dei tubi</li>\r\n" +
                $"</ul>";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "TStueckRingleitungsLaengeIstUeberschrittenPwc");
        }

        /// <summary>
        /// Four preformatted values fill the short text in parameter order: component pressure
        /// loss, inlet pressure, outlet threshold and maximum outlet pressure. No tag is appended,
        /// and the HTML body is a fixed remedy.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            string sMassageKurz = $"La perdita di pressione nel riduttore di pressione ({berechneterDruckVerlustVonBauteil}) è tale che con una pressione di ingresso di {berechneter_Eingangsdruck} la pressione di uscita scende sotto {berechneter_Ausgangssdruck}. Pressione di uscita massima possibile: {maximalerAusgangsdruck}.";
            string sMassageLang = $"Verificare i dati tecnici e la necessità del riduttore di pressione.";

            return new DitaText(sMassageKurz, $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "TW_DruckMindererAusserhalbRegelbereich");
        }

        /// <summary>
        /// The long text starts with a space, which lands right after the open paragraph tag and
        /// collapses when rendered.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            string sMassageKurz = $"La differenza di pressione di {druckDifferenz} attraverso il riduttore di pressione è inferiore a {minimalDruckDifferenz}.";
            string sMassageLang = $" Non è necessario un dispositivo di riduzione della pressione.";

            return new DitaText(sMassageKurz, $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "TW_DruckMindererDifferenzZuKlein");
        }

        /// <summary>
        /// Both texts are fixed and take no parameters. The short text gets no tag, and only the
        /// long text reaches the HTML.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            string sMassageKurz = "La dimensione nominale del riduttore di pressione è maggiore della dimensione nominale della sezione.";
            string sMassageLang = "Per un funzionamento ottimale di un riduttore di pressione, esso dovrebbe essere progettato con una dimensione nominale massima della sezione.";

            return new DitaText(sMassageKurz, $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "TW_DruckMindererGroesserAlsTeilstrecke");
        }

        /// <summary>
        /// The texts match those of the last method in this file. This variant appends the
        /// bracketed tag to the short text and has its own key, so tag and key are the only way to
        /// tell the two messages apart.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            string sMassageKurz = "Il tipo di controllo selezionato non è supportato.";
            string sMassageLang = "Controllare le impostazioni effettuate.";

            return new DitaText($"{sMassageKurz} [TELVIRO]", $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "TW_LORRIVAN_Hygienespuelung_Regelung");
        }

        /// <summary>
        /// The manufacturer name goes in brackets inside the short text itself, in place of the
        /// fixed tag that other methods append. The other four values are inserted in parameter
        /// order.
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck ,string fehlenderDruck, string medium, string bauteil, string produktHerstellerName)
        {
            string sMassageKurz = $"La pressione di riposo minima richiesta di {minimumRuheDruck} è inferiore a {fehlenderDruck} nel collegamento di {medium} di {bauteil}. [{produktHerstellerName}]";
            string sMassageLang = $"Controllare " +
                $"    <ul>\r\n" +
                $"  <li>la pressione minima di alimentazione dello stadio di pressione</li>\r\n" +
                $"  <li>l'altezza geodetica dell'utenza</li>\r\n" +
                $"  <li>il percorso delle tubazioni o la struttura della rete</li>\r\n" +
                $"</ul>";

            // Uses the same concatenation inside the placeholder as the branch-pipe warning,
            // giving header, "Controllare", a three-item list and footer.
            return new DitaText(sMassageKurz, $"{sDiaHeader_Start + $"{sMassageLang}"}{sDiaHeader_End}", "TW_MindestRuhedruckUnterschritten");
        }

        /// <summary>
        /// Untagged twin of the method two above, with identical short and long texts. Only the
        /// absence of the tag and the key differ.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            string sMassageKurz = "Il tipo di controllo selezionato non è supportato.";
            string sMassageLang = "Controllare le impostazioni effettuate.";

            return new DitaText(sMassageKurz, $"{sDiaHeader_Start}{sMassageLang}{sDiaHeader_End}", "TW_RegelungWirdNichtUnterstuetzt");
        }
    }
}
