/*
 * Builds Italian-language DitaText messages for a static partial factory class. Every method here
 * returns a new DitaText from three values: a plain-text message, an HTML page made by passing a
 * body string to string.Format with the HtmlTextFormat template, and the method's own name taken
 * through nameof. Some methods reuse the plain message as the HTML body. Others put a separate
 * hint, or a detail list, into the body instead. The only shared member is the constant template,
 * so the methods keep no state and need no call order.
 */
using System.Text;

using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Composite format string with one placeholder, {0}, which string.Format fills with the body
    /// text inside the paragraph element. The CSS braces are doubled because string.Format reads {{
    /// and }} as literal braces. A single brace there would make every call throw FormatException.
    /// Only this template is parsed for placeholders, so braces inside the inserted body text
    /// appear as they are.
    /// </summary>
    private const string HtmlTextFormat =
      "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n"
      + "    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n"
      + "    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n"
      + "  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

    /// <summary>
    /// Takes no arguments, so the text is fixed. The plain message states the rule, while the HTML
    /// body holds a different sentence that narrows it to a case.
    /// </summary>
    public static DitaText UnnötigesRohrnetzMag()
    {
      // The third argument passes the method name through nameof, so renaming the method also
      // changes the key stored in the DitaText.
      return new DitaText(
        $@"Il condotto di alimentazione del vaso di espansione a membrana non deve contenere una valvola di intercettazione.",
        string.Format(HtmlTextFormat, $@"Questo vale in particolare per i MAG assegnati a un generatore termico."),
        nameof(UnnötigesRohrnetzMag));
    }

    /// <summary>
    /// The four strings are inserted as given, with no parsing or units added. Each pressure
    /// appears after the flow path it belongs to, so the argument order decides which pressure is
    /// paired with which path.
    /// </summary>
    public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg,
      string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
    {
      var text = $@"Pressione di flusso diversa per la stessa utenza. Percorso di flusso {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg}. Percorso di flusso {Entnahmefliessweg}: {Fliessdruck}.";
      // Reuses the same text as both the plain message and the HTML body; this is the common
      // pattern in the methods that build a local text variable.
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(UnterschiedlicherFliessdruckFuerDenselbenVerbraucher));
    }

    public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
    {
      var text = $@"Deflessione edile inammissibile all'interno di una sezione inliner.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(UnzulaessigeEditierteUmlenkungImInliner));
    }

    public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
    {
      var text = $@"Deformazione disegnata in modo inammissibile all'interno di una sezione di un impianto di riscaldamento.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(UnzulaessigeGezeichneteUmlenkungImInliner));
    }

    /// <summary>
    /// The type list is inserted as one string into the plain message only. Its separators come
    /// from the caller. The HTML body carries a fixed hint without the list.
    /// </summary>
    public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
    {
      return new DitaText(
        $@"Combinazione inammissibile di condotti di ventilazione in uscita: {teilstreckenTypListe}",
        string.Format(HtmlTextFormat, $@"Assicurarsi che si tratti di una combinazione autorizzata di condotte di ventilazione in uscita."),
        nameof(UnzulaessigeKombinationLtTypen));
    }

    public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
    {
      return new DitaText(
        $@"Combinazione inammissibile di tipi di tubazioni per la ventilazione e le acque reflue: {teilstreckenTypListe}",
        string.Format(HtmlTextFormat, $@"Assicurarsi che si tratti di una combinazione consentita di tipi di tubazioni per la ventilazione e le acque reflue."),
        nameof(UnzulaessigeKombinationLtWw));
    }

    /// <summary>
    /// Same shape as UnzulaessigeKombinationLtWw, and the HTML hint is the identical sentence about
    /// ventilation and waste-water combinations.
    /// </summary>
    public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
    {
      return new DitaText(
        $@"Combinazione inammissibile di tipi di tubazioni per le acque reflue: {teilstreckenTypListe}",
        string.Format(HtmlTextFormat, $@"Assicurarsi che si tratti di una combinazione consentita di tipi di tubazioni per la ventilazione e le acque reflue."),
        nameof(UnzulaessigeKombinationVonAwTeilstrecken));
    }

    /// <summary>
    /// Six strings describe one medium change inside a component. The text is built from three
    /// interpolated pieces joined with +, and each piece ends in a space so the words stay
    /// separated.
    /// </summary>
    public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2,
      string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
    {
      var text = $@"Cambio di liquido non ammesso da {Medium1} a {Medium2} all'interno del percorso di flusso {FliesswegMedium} " +
                 $@"dal sottocomponente {Einbauteil1} a {Einbauteil2} " +
                 $@"del componente {Bauteil}.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(UnzulaessigerWechselDesMediumsInnerhalbVonBauteil));
    }

    public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2,
      string FliesswegMedium, string Bauteil1, string Bauteil2)
    {
      var text = $@"Cambio di liquido non ammesso da {Medium1} a {Medium2} all'interno del percorso di flusso {FliesswegMedium} tra i componenti {Bauteil1} e {Bauteil2}.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg));
    }

    /// <summary>
    /// Inside a verbatim string a doubled quote yields one quote character, so both section types
    /// appear in quotes in the output.
    /// </summary>
    public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung,
      string festgelegteTeilstreckenTyp)
    {
      var text = $@"Non è consentito modificare il tipo di sezione da ""{teilstreckenTypAusZeichnung}"" a ""{festgelegteTeilstreckenTyp}"".";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(UnzulaessigeTeilstreckenTypFestlegung));
    }

    /// <summary>
    /// The two &gt;= comparisons are only wording. Each side is a caller-supplied string, and
    /// nothing here compares the values, so the message reads the same whether or not they meet the
    /// requirement.
    /// </summary>
    public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen,
      string produktMaxDruck, string sicherheitsVentilMaxDruck)
    {
      var text = $@"Il prodotto vaso di espansione a membrana non soddisfa tutti i requisiti: Volume nominale {produktNennvolumen} >= {mindestNennVolumen}"
                 + $@" e pressione massima {produktMaxDruck} >= {sicherheitsVentilMaxDruck} della valvola di sicurezza.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(UnzureichendesMagProdukt));
    }

    /// <summary>
    /// The HTML body passes raw ul/li markup as the format argument. It lands inside the template's
    /// p element with its line breaks written as \r\n.
    /// </summary>
    public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
    {
      return new DitaText(
        $@"La temperatura di mandata specificata {festgelegteVorlaufTemperatur} dell'utenza differisce dalla temperatura {systemVorlaufTemperatur} all'ingresso dell'utenza.",
        string.Format(HtmlTextFormat,
          "Controllare     <ul>\r\n"
          + "  <li>le temperature del generatore di calore o di freddo, del miscelatore e dell'utenza</li>\r\n"
          + "  <li>il tipo di commutazione</li>\r\n"
          + "</ul>"),
        nameof(VerbraucherVorlaufTemperaturWeichtAb));
    }

    /// <summary>
    /// The text adds no units or conversion. Whatever unit a reader sees for each of the three
    /// lengths comes from the caller's string.
    /// </summary>
    public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern,
      string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
    {
      var text = $@"Lunghezza sospetta del tubo: {tatsaechliche_Rohrlaenge_in_Metern}. "
                 + $@"Le lunghezze da {minimale_Rohrlaenge_in_Millimetern} "
                 + $@"a {maximale_Rohrlaenge_in_Metern} sono OK.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(VerdaechtigeRohrlaenge));
    }

    /// <summary>
    /// Nine strings go in: three feed the plain message and six feed the HTML detail list. The
    /// method does no arithmetic, so any agreement between the listed pressures depends on the
    /// values the caller passes.
    /// </summary>
    public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter,
      string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust,
      string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
    {
      // The StringBuilder collects an HTML fragment that becomes the single {0} argument, so the
      // fragment is one body inside the template.
      var sb = new StringBuilder();

      // Each Append ends with \r\n to keep the generated HTML on separate lines, matching the
      // template's own line breaks.
      sb.Append($@"<b>Dettagli del percorso del flusso:</b><ul>" + "\r\n");
      sb.Append($@"  <li>Pressione di ingresso: {eingangsDruck}</li>" + "\r\n");
      // The leading "-" and "=" marks make the items read as a sum. For example, 4 bar of inlet
      // pressure, less 1 bar geodetic loss, 0.5 bar apparatus loss and 1 bar minimum flow
      // pressure, would be listed as 1.5 bar available. That result is still whatever string the
      // caller supplies.
      sb.Append($@"  <li>- Perdita di pressione geodetica: {geodätischerDruckverlust}</li>" + "\r\n");
      sb.Append($@"  <li>- Perdita di carico dell'apparecchio: {apparateDruckverlust}</li>" + "\r\n");
      sb.Append($@"  <li>- Pressione minima del flusso: {mindestFließdruck}</li>" + "\r\n");
      sb.Append($@"  <li>= pressione disponibile: {verfügbarerDruck}</li>" + "\r\n");
      sb.Append($@"  <li>Lunghezza del percorso di flusso: {fließwegLänge}</li>" + "\r\n");
      // Closes the detail list and opens the list of possible remedies. The remedy lines have no
      // placeholders, so the $@ prefix has no effect on them.
      sb.Append($@"</ul><b>Possibili soluzioni:</b><ul>" + "\r\n");
      sb.Append($@"  <li>Controllare la pressione minima di alimentazione pmin(V)</li>" + "\r\n");
      sb.Append($@"  <li>Controllare la lunghezza del percorso del flusso (se necessario, adattare le lunghezze delle sezioni parziali alla realtà)</li>" + "\r\n");
      sb.Append($@"  <li>Modificare la geometria della rete di tubazioni (favorire l'alimentazione centrale nella struttura della rete di tubazioni)</li>" + "\r\n");
      sb.Append($@"  <li>Ridurre la pressione minima di alimentazione nei punti di prelievo idraulicamente sfavorevoli.</li>" + "\r\n");
      sb.Append($@"  <li>Controllare le perdite di pressione dell'apparecchiatura (contatore dell'acqua, filtro, sistema di addolcimento, portata - TWE, differenza di pressione di commutazione di TWE individuali o di gruppo)</li>" + "\r\n");
      sb.Append($@"  <li>Installare un sistema di aumento della pressione (DEA)</li>" + "\r\n");
      sb.Append($@"</ul>");

      // Only minimalerDruckProMeter, druckstufe and druckProMeter appear in the plain message. The
      // other values are visible only in the HTML body.
      return new DitaText(
        $@"La pressione disponibile nel percorso di flusso più sfavorevole deve essere maggiore di {minimalerDruckProMeter} se possibile. Nello stadio di pressione '{druckstufe}' questo è {druckProMeter}.",
        string.Format(HtmlTextFormat, sb.ToString()),
        nameof(VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein));
    }

    public static DitaText VolumenstromUnbekannt()
    {
      var text = $@"Il flusso volumetrico dell'utenza non è noto in quanto non è stato trovato un prodotto adatto.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(VolumenstromUnbekannt));
    }

    /// <summary>
    /// The component name is wrapped in single quotes in the plain message, and the HTML body gives
    /// a fixed instruction.
    /// </summary>
    public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
    {
      return new DitaText(
        $@"Manca il valore kvs per '{bauteil}'.",
        string.Format(HtmlTextFormat, $@"Inserire il valore kvs della stazione di trasferimento in piano."),
        nameof(WohnungsUebergabeStationOhneKvWert));
    }

    /// <summary>
    /// The XREF methods share one shape. The file path or block name goes into the plain message,
    /// and the HTML body holds a short fixed hint.
    /// </summary>
    public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
    {
      return new DitaText(
        $@"Il blocco {xrefFilePath} non può essere inserito nel disegno.",
        string.Format(HtmlTextFormat, $@"Controllare il blocco non valido."),
        nameof(XREF_BlockNichtEinfuegbar));
    }

    /// <summary>
    /// Takes no path, unlike the other XREF methods, because the message concerns existing floor
    /// frames in the current drawing.
    /// </summary>
    public static DitaText XREF_EtagenRahmenVorhanden()
    {
      return new DitaText(
        $@"Le cornici dei piani possono essere generate solo in un disegno senza cornici dei piani.",
        string.Format(HtmlTextFormat, $@"Rimuovere le cornici dei piani esistenti."),
        nameof(XREF_EtagenRahmenVorhanden));
    }

    public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
    {
      return new DitaText(
        $@"Non è stato possibile aggiornare il riferimento esterno {xRefFilePath}.",
        string.Format(HtmlTextFormat, $@"Controllare il riferimento non valido."),
        nameof(XREF_ExterneReferenzNichtAktualisierbar));
    }

    public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
    {
      return new DitaText(
        $@"Il riferimento esterno {xrefFilePath} non può essere inserito nel disegno.",
        string.Format(HtmlTextFormat, $@"Controllare il riferimento non valido."),
        nameof(XREF_ExterneReferenzNichtEinfuegbar));
    }

    /// <summary>
    /// Uses the same HTML hint as the two preceding external-reference methods, so only the plain
    /// message and the nameof key tell these cases apart.
    /// </summary>
    public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
    {
      return new DitaText(
        $@"Non è stato possibile leggere il disegno {xRefFilePath}.",
        string.Format(HtmlTextFormat, $@"Controllare il riferimento non valido."),
        nameof(XREF_ExterneReferenzUngueltig));
    }

    public static DitaText ZeichnungKonnteNichtErfasstWerden()
    {
      var text = $@"Non è stato possibile acquisire il disegno.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(ZeichnungKonnteNichtErfasstWerden));
    }

    /// <summary>
    /// The symbol id is wrapped in literal double quotes through the doubled-quote escape of the
    /// verbatim string.
    /// </summary>
    public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
    {
      return new DitaText(
        $@"Il simbolo ""{symbolId}"" è stato aggiornato.",
        string.Format(HtmlTextFormat, $@"Potrebbe essere necessario ricollegare i collegamenti."),
        nameof(ZeichnungskonvertierungSymbolAktualisiert));
    }

    /// <summary>
    /// Both the old and the new symbol ids are quoted, and the old id comes first in the sentence,
    /// so swapping the arguments reverses the reported replacement.
    /// </summary>
    public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
    {
      return new DitaText(
        $@"Il simbolo ""{oldSymbolId}"" è stato sostituito dal simbolo ""{newSymbolId}"".",
        string.Format(HtmlTextFormat, $@"Se necessario, i collegamenti devono essere ricollegati."),
        nameof(ZeichnungskonvertierungSymbolAusgetauscht));
    }

    /// <summary>
    /// The two connection situations are joined with a slash, as in A/B, ahead of the component
    /// name in single quotes.
    /// </summary>
    public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1,
      string Anschlusssituation2, string Bauteil)
    {
      var text = $@"I valori zeta {Anschlusssituation1}/{Anschlusssituation2} di '{Bauteil}' " +
                 $@"non possono essere determinati.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(ZetawerteVonBauteilKoennenNichtErmitteltWerden));
    }

    public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
    {
      // The sentence says the calculation continues with zeta 0. This method only builds the
      // message and sets no value itself.
      var text = $@"Il valore zeta per lo stampo inliner non è disponibile. Il calcolo continua con un valore di zeta pari a 0.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(ZetawertFuerDasInlinerFormstueckNichtVerfuegbar));
    }

    /// <summary>
    /// The nominal size string follows the fixed "DN " prefix, so a caller passing "50" gets "DN
    /// 50". As with the inliner case, the zero value is only stated in the message.
    /// </summary>
    public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
    {
      var text = $@"Il valore zeta per le prese/nipples in DN {Nennweite} non è specificato nel set di dati VDI. Il calcolo viene continuato con un valore zeta pari a 0.";
      return new DitaText(text, string.Format(HtmlTextFormat, text), nameof(ZetawertFuerMuffenIstNichtAngegeben));
    }
  }
}
