/*
 * Builds Italian user messages as DitaText objects, one static factory method per message. Each
 * method makes a plain-text message, an HTML body made by passing a detail text as the single
 * argument of htmlTemplate, and a key string equal to the method's own name. Caller values arrive
 * as already formatted strings and are placed into the texts with string.Format. The methods keep
 * no state and do not call each other.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both parameters fill the plain text: with "5 m" and "6 m" it reads "...compensazioni di
        /// altezza di 5 m è superata (effettiva: 6 m). [ACO]". The detail text has no placeholders,
        /// so string.Format ignores both arguments there and the HTML body shows only the fixed
        /// explanation.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen( string maxHoehenversprung, string istHoehenversprung )
        {
            return new DitaText( string.Format("L'altezza massima totale delle compensazioni di altezza di {0} è superata (effettiva: {1}). [ACO]", maxHoehenversprung, istHoehenversprung ), string.Format(htmlTemplate, string.Format("Questa altezza deve includere tutte le colonne montanti sul lato di aspirazione, i tubi verticali dovuti a ostacoli, le tasche di trasporto e l'altezza del tubo verticale.", maxHoehenversprung, istHoehenversprung )), "AW_VakuumPumpeMaximaleLaengeSteigleitungen" );
        }

        /// <summary>
        /// Takes no input, so the plain text and the HTML detail are literals. The plain text says
        /// "collettore" and the detail says "manifold".
        /// </summary>
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            return new DitaText( "Una valvola a vuoto può essere progettata solo all'interno di un collettore. [ACO]", string.Format(htmlTemplate, "Una valvola a vuoto può essere progettata solo all'interno di un manifold."), "AW_VakuumVentilAusserhalbSammelleitung" );
        }

        /// <summary>
        /// The same formatted sentence is used as the plain text and as the HTML detail. The detail
        /// is formatted first and then passed as an argument to htmlTemplate, so braces inside
        /// verfuegbarerDruck are not read as placeholders by the outer Format.
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein( string verfuegbarerDruck )
        {
            return new DitaText( string.Format("La pressione geodetica disponibile del percorso di flusso di {0} non è sufficiente.", verfuegbarerDruck ), string.Format(htmlTemplate, string.Format("La pressione geodetica disponibile del percorso di flusso di {0} non è sufficiente.", verfuegbarerDruck )), "AW_VerfuegbarerDruckZuKlein" );
        }

        /// <summary>
        /// With "2 m" and "3 m", the plain text ends "...raccomandazione di 2 m (3 m).": the limit
        /// comes first and the actual sum is in parentheses. The detail uses only {0}, so the
        /// actual value appears only in the plain text.
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung( string maxVersprungInMeter, string versprungInMeter )
        {
            return new DitaText( string.Format("La somma degli offset orizzontali del pluviale supera la raccomandazione di {0} ({1}).", maxVersprungInMeter, versprungInMeter ), string.Format(htmlTemplate, string.Format("Controllare il tipo di sezione. Per disassamenti orizzontali superiori a {0}, la pendenza dall'ingresso della sezione all'uscita della sezione deve essere inferiore a 10°.", maxVersprungInMeter, versprungInMeter )), "AW_ZuLangerVersprungInFallleitung" );
        }

        /// <summary>
        /// Plain text and HTML detail are the same sentence. A null Bauteil is formatted as an
        /// empty string, which leaves empty quotes in both texts.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch( string Bauteil )
        {
            return new DitaText( string.Format("Il componente \"{0}\" non può essere registrato perché le posizioni di connessione del componente non differiscono. Ciò indica un problema di scalatura del componente.", Bauteil ), string.Format(htmlTemplate, string.Format("Il componente \"{0}\" non può essere registrato perché le posizioni di connessione del componente non differiscono. Ciò indica un problema di scalatura del componente.", Bauteil )), "BauteilAnschlussPositionenSindIdentisch" );
        }

        /// <summary>
        /// The HTML detail is a fixed request to change the labelling settings, so PropertyName
        /// shows only in the plain text. It differs from BeschriftungsAttributNichtBerechenbar only
        /// in naming a component, not an object, and in its key.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar( string PropertyName )
        {
            return new DitaText( string.Format("L'impostazione di etichettatura contiene l'attributo '{0}', che non è disponibile per il componente da etichettare.", PropertyName ), string.Format(htmlTemplate, string.Format("Si prega di modificare le impostazioni di etichettatura.", PropertyName )), "BauteilBeschriftungsAttributNichtBerechenbar" );
        }

        /// <summary>
        /// fehlerDetails is placed just before a closing period. A value that ends with its own
        /// period gives two periods in a row.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich( string bauteilName, string fehlerDetails )
        {
            return new DitaText( string.Format("Il dimensionamento del componente \"{0}\" non è possibile: {1}.", bauteilName, fehlerDetails ), string.Format(htmlTemplate, string.Format("Il dimensionamento del componente \"{0}\" non è possibile: {1}.", bauteilName, fehlerDetails )), "BauteilDimensionierungNichtMoeglich" );
        }

        /// <summary>
        /// Anzahl_Bauteile is a string, so the count is shown exactly as the caller formatted it.
        /// The detail ignores it and gives a fixed instruction.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden( string Anzahl_Bauteile )
        {
            return new DitaText( string.Format("Un totale di {0} componenti non sono collegati alla rete di tubazioni.", Anzahl_Bauteile ), string.Format(htmlTemplate, string.Format("Si prega di collegare in modo definitivo i componenti non collegati (utenze) alla rete di tubazioni.", Anzahl_Bauteile )), "BauteileSindNichtMitRohrnetzVerbunden" );
        }

        /// <summary>
        /// The output connector named as used for input goes in {1}. It mirrors
        /// BauteilFalschAngeschlossen_EingangAlsAusgang, which names an input connector used as
        /// output.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang( string Bauteil, string AusgangsAnschluss )
        {
            return new DitaText( string.Format("Il componente '{0}' è collegato in modo errato: il collegamento di uscita '{1}' non può essere un ingresso.", Bauteil, AusgangsAnschluss ), string.Format(htmlTemplate, string.Format("Il componente '{0}' è collegato in modo errato: il collegamento di uscita '{1}' non può essere un ingresso.", Bauteil, AusgangsAnschluss )), "BauteilFalschAngeschlossen_AusgangAlsEingang" );
        }

        /// <summary>
        /// Only the component name is inserted. The connector is named in the fixed text as the
        /// output toward the consumer.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein( string Bauteil )
        {
            return new DitaText( string.Format("Il componente '{0}' è collegato in modo errato: L'uscita verso l'utenza non può essere un ingresso.", Bauteil ), string.Format(htmlTemplate, string.Format("Il componente '{0}' è collegato in modo errato: L'uscita verso l'utenza non può essere un ingresso.", Bauteil )), "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein" );
        }

        /// <summary>
        /// The parameter order matches BauteilFalschAngeschlossen_AusgangAlsEingang: component
        /// first, then connector.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang( string Bauteil, string EingangsAnschluss )
        {
            return new DitaText( string.Format("Il componente '{0}' è collegato in modo errato: Il collegamento di ingresso '{1}' non può essere un'uscita.", Bauteil, EingangsAnschluss ), string.Format(htmlTemplate, string.Format("Il componente '{0}' è collegato in modo errato: Il collegamento di ingresso '{1}' non può essere un'uscita.", Bauteil, EingangsAnschluss )), "BauteilFalschAngeschlossen_EingangAlsAusgang" );
        }

        public static DitaText BauteilIstFalschHerumEingebaut( string Bauteilanzahl, string Bauteil )
        {
            return new DitaText( string.Format("{0} I componenti del tipo '{1}' sono installati contro la direzione del flusso.", Bauteilanzahl, Bauteil ), string.Format(htmlTemplate, string.Format("Si prega di regolare l'allineamento o di utilizzare la funzione \"Ruota\" nel messaggio.", Bauteilanzahl, Bauteil )), "BauteilIstFalschHerumEingebaut" );
        }

        /// <summary>
        /// Gives the message for the case where no component faces against the flow direction.
        /// Plain text and detail are the same literal.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return new DitaText( "Tutti i componenti sono stati disegnati in base alla loro direzione di flusso.", string.Format(htmlTemplate, "Tutti i componenti sono stati disegnati in base alla loro direzione di flusso."), "BauteilIstFalschHerumEingebaut_Success" );
        }

        /// <summary>
        /// Singular form of BauteileSindNichtMitRohrnetzVerbunden. It names one component and does
        /// not take a count.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden( string bauteil )
        {
            return new DitaText( string.Format("Il componente \"{0}\" non è collegato alla rete di tubazioni.", bauteil ), string.Format(htmlTemplate, string.Format("Si prega di collegare definitivamente il componente alla rete di tubazioni.", bauteil )), "BauteilIstNichtMitRohrnetzVerbunden" );
        }

        /// <summary>
        /// The first value is the component type and the second is the use it cannot serve.
        /// Swapping the arguments swaps their places in the sentence.
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden( string Bauteiltyp1, string Bauteiltyp2 )
        {
            return new DitaText( string.Format("Il tipo di componente \"{0}\" non può essere utilizzato come {1}.", Bauteiltyp1, Bauteiltyp2 ), string.Format(htmlTemplate, string.Format("Il tipo di componente \"{0}\" non può essere utilizzato come {1}.", Bauteiltyp1, Bauteiltyp2 )), "BauteilKannNichtSoVerwendetWerden" );
        }

        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden( string Bauteil )
        {
            return new DitaText( string.Format("Il componente '{0}' non può essere creato dalla libreria dei componenti.", Bauteil ), string.Format(htmlTemplate, string.Format("Il componente '{0}' non può essere creato dalla libreria dei componenti.", Bauteil )), "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden" );
        }

        /// <summary>
        /// The plain text only states that the crossing point is not supported. The HTML detail
        /// alone gives the remedy of rerouting the pipes or reducing outlets.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new DitaText( "Punto di incrocio non supportato.", string.Format(htmlTemplate, "Correggere il percorso delle tubazioni in modo da ridurre il numero di uscite o non far passare alcuna tubazione attraverso il punto di incrocio."), "BauteilKreuzungsPunktWirdNichtUnterstuetzt" );
        }

        /// <summary>
        /// The component name opens the sentence with nothing before it, so the caller's text sets
        /// how the message starts.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar( string bauteil )
        {
            return new DitaText( string.Format("{0} non è disponibile nella larghezza della sezione nominale. È stato necessario selezionare una dimensione più piccola.", bauteil ), string.Format(htmlTemplate, string.Format("{0} non è disponibile nella larghezza della sezione nominale. È stato necessario selezionare una dimensione più piccola.", bauteil )), "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar" );
        }

        /// <summary>
        /// bauteil fills the first parentheses and produktfolge the second. With "A" and "B" the
        /// text reads "...nel componente (A) ... del materiale (B).". The detail ignores both
        /// values.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar( string bauteil, string produktfolge )
        {
            return new DitaText( string.Format("La sequenza di prodotti definita nel componente ({0}) non è disponibile nella configurazione attuale del materiale ({1}).", bauteil, produktfolge ), string.Format(htmlTemplate, string.Format("Annullare l'impostazione o modificare la configurazione del materiale.", bauteil, produktfolge )), "BauteilProduktNichtVerfuegbar" );
        }

        /// <summary>
        /// The order is actual flow, then minimum, then maximum. Values go in as given, so any
        /// units must already be part of each string.
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben( string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie )
        {
            return new DitaText( string.Format("La sezione \"{0}\" viene gestita al di fuori della sua curva caratteristica. Portata della sezione: {1}. Curva caratteristica minima: {2}. Massimo: {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie ), string.Format(htmlTemplate, string.Format("La sezione \"{0}\" viene gestita al di fuori della sua curva caratteristica. Portata della sezione: {1}. Curva caratteristica minima: {2}. Massimo: {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie )), "BauteilWirdAusserhalbSeinerKennlinieBetrieben" );
        }

        /// <summary>
        /// One literal serves as both the plain text and the HTML detail. The explicit
        /// string.Format keeps the HTML body in the same template as the other messages.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            return new DitaText( "Procedura di miscelazione: Controllare il circuito. Il circuito di circolazione della sezione di derivazione non può essere chiaramente assegnato a un circuito di circolazione. Forse il bypass non è stato impostato correttamente?", string.Format(htmlTemplate, "Procedura di miscelazione: Controllare il circuito. Il circuito di circolazione della sezione di derivazione non può essere chiaramente assegnato a un circuito di circolazione. Forse il bypass non è stato impostato correttamente?" ), "BeimischverfahrenBittePruefenSieDieSchaltung" );
        }

        /// <summary>
        /// No input. The text limits the branch to two ways and suggests placing several T-pieces
        /// in a row instead.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            return new DitaText( "Procedura di miscelazione: È possibile solo una semplice ramificazione in 2 percorsi. Se lo si desidera, posizionare diversi pezzi a T uno dopo l'altro.", string.Format(htmlTemplate, "Procedura di miscelazione: È possibile solo una semplice ramificazione in 2 percorsi. Se lo si desidera, posizionare diversi pezzi a T uno dopo l'altro." ), "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich" );
        }

        /// <summary>
        /// No input. Plain text and detail both say the bypass must be connected at another point.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            return new DitaText( "Processo di miscelazione: La sezione di flusso si divide in due percorsi di flusso. Non è possibile collegare un bypass di circolazione in questo punto. Collegare il bypass in un altro punto.", string.Format(htmlTemplate, "Processo di miscelazione: La sezione di flusso si divide in due percorsi di flusso. Non è possibile collegare un bypass di circolazione in questo punto. Collegare il bypass in un altro punto." ), "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf" );
        }

        /// <summary>
        /// Nennweite is placed straight after "DN ", so the caller passes only the size value, for
        /// example "50", giving "DN 50".
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten( string Nennweite )
        {
            return new DitaText( string.Format("La conicità costante del tubo non viene mantenuta durante la transizione allo stadio di pressione successivo. Continuare con il tubo in DN {0}.", Nennweite ), string.Format(htmlTemplate, string.Format("La conicità costante del tubo non viene mantenuta durante la transizione allo stadio di pressione successivo. Continuare con il tubo in DN {0}.", Nennweite )), "BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten" );
        }

        /// <summary>
        /// Same shape as BauteilBeschriftungsAttributNichtBerechenbar, but for any labelled object,
        /// with its own key.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar( string PropertyName )
        {
            return new DitaText( string.Format("L'impostazione di etichettatura contiene l'attributo '{0}', che non è disponibile per l'oggetto da etichettare.", PropertyName ), string.Format(htmlTemplate, string.Format("Si prega di modificare le impostazioni di etichettatura.", PropertyName )), "BeschriftungsAttributNichtBerechenbar" );
        }

        /// <summary>
        /// Only this method runs its arguments through WebUtility.HtmlEncode before putting them
        /// into the HTML detail, so characters such as &lt; or &amp; in the template name or error
        /// message show as text in the HTML. The plain text keeps the raw values. Because
        /// HtmlEncode(null) gives null, a null argument is shown as empty in both texts.
        /// </summary>
        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden( string Beschriftungsvorlage, string Fehlermeldung )
        {
            return new DitaText( string.Format("Il modello di etichettatura '{0}' non può essere caricato: {1}", Beschriftungsvorlage, Fehlermeldung ), string.Format(htmlTemplate, string.Format("Il modello di etichettatura '{0}' non può essere caricato: {1}", System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage), System.Net.WebUtility.HtmlEncode(Fehlermeldung) )), "BeschriftungsVorlageKannNichtGeladenWerden" );
        }

        /// <summary>
        /// In the plain text the maximum goes in {1} and the fluid temperature in {2}, shown as
        /// "(max. 90 / liquido 95)". The detail is a fixed request to change the product.
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten( string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC )
        {
            return new DitaText( string.Format("La temperatura del fluido supera la temperatura massima di esercizio del componente \"{0}\". (max. {1} / liquido {2}).", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC ), string.Format(htmlTemplate, string.Format("Si prega di cambiare il prodotto.", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC )), "BetriebstemperaturUeberschritten" );
        }

        /// <summary>
        /// anzahl is the number of bend elements found, placed as given. The HTML detail ignores it
        /// and asks to check the pipe series or choose a bendable material.
        /// </summary>
        public static DitaText Bogenelement( string anzahl )
        {
            return new DitaText( string.Format("Il programma ha trovato {0} elementi di curva il cui tubo non può essere piegato.", anzahl ), string.Format(htmlTemplate, string.Format("Si prega di controllare la serie di tubi impostata o di selezionare un altro materiale per tubi curvabili.", anzahl )), "Bogenelement" );
        }
    }
}
