/*
 * Builds the localized message objects for drainage design checks. Every method here returns a new
 * DitaText made from three parts: a short plain-text message, an HTML page and the method's own
 * name obtained through nameof. The HTML page comes from inserting a detail sentence into
 * RichtextVorlage with string.Format. The methods hold no state and depend only on that shared
 * template constant, so they can be called in any order. Numeric and dimensional values arrive as
 * already formatted strings, so units and number formats are decided by the caller and inserted
 * verbatim into the texts.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        #pragma warning disable 

        /// <summary>
        /// HTML page used as the rich-text form of every message here; string.Format replaces the
        /// single {0} inside the paragraph with the detail sentence. The CSS braces are written
        /// doubled because the whole constant is a format string: a single brace there would make
        /// string.Format throw a FormatException instead of producing the page. Any brace added to
        /// the template later needs the same doubling, and a second placeholder would require every
        /// method to pass a second argument.
        /// </summary>
        private const string RichtextVorlage =
            "\r\n<html>" +
            "\r\n  <head>" +
            "\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">" +
            "\r\n    <title></title>" +
            "\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">" +
            "\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>" +
            "\r\n  </head>" +
            "\r\n  <body>" +
            "\r\n    <div class=\"body taskbody\">" +
            "\r\n        <p class=\"p\">{0}</p>" +
            "\r\n    </div>" +
            "\r\n  </body>" +
            "\r\n</html>";

        /// <summary>
        /// Takes no parameters, so both texts are fixed. As in every method here, the third
        /// argument is the method's own name, so renaming the method also changes the identifier
        /// handed to DitaText.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        {
            return new DitaText($"Per la progettazione della sezione è richiesta una pendenza superiore a 0°.", string.Format(RichtextVorlage, "Verificare se sono stati superati i limiti di sistema di Weltavia Silent-Pro SuperTube, ad esempio se ci sono cambi di direzione orizzontali non autorizzati, se è stata rispettata la lunghezza del ritardo del pluviale o se è stata superata la portata massima secondo le norme Weltavia."), nameof(AW_Gefaelle0UndNichtSuperTube));
        }
        /// <summary>
        /// Both strings go into the plain message as given, but only the maximum goes into the HTML
        /// detail. For example, "1000 m²" and "1200 m²" yield "...area massima consentita di 1000
        /// m² (effettiva: 1200 m²)...". The interpolation runs before string.Format, so braces
        /// inside the values are inserted literally rather than read as placeholders.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
        {
            return new DitaText($@"La somma delle aree di drenaggio supera l'area massima consentita di {maximalZulässigeFläche} (effettiva: {flächenSumme}). [DIN 1986-100 | Paragrafo 14.2.1]", string.Format(RichtextVorlage, $@"Per aree di drenaggio superiori a {maximalZulässigeFläche}, il drenaggio delle aree deve essere verificato mediante una simulazione."), nameof(AW_GesamtFlaecheZuGross));
        }
        /// <summary>
        /// The caller passes only the diameter number, because the text supplies the "DN " prefix:
        /// passing "50" yields "disponibile: DN 50". The HTML detail repeats the plain message word
        /// for word.
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
        {
            return new DitaText($@"I sistemi di ventilazione principali devono essere progettati almeno in DN 70 (disponibile: DN {nennweite}).", string.Format(RichtextVorlage, $@"I sistemi di ventilazione principali devono essere progettati almeno in DN 70 (disponibile: DN {nennweite})."), nameof(AW_HauptlüftungKleinerDn70));
        }
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        {
            return new DitaText("Le stazioni di sollevamento di piccole dimensioni sono adatte solo per un uso limitato. [DIN EN 12050-3 | Paragrafo 1]", string.Format(RichtextVorlage, $@"Per le stazioni di sollevamento di acque reflue per uso limitato in conformità alla norma EN 12050-3, Qp può essere inferiore alla Qww in ingresso se il produttore specifica l'entità della deviazione."), nameof(AW_HebeanlageBegrenzteVerwendung));
        }
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            return new DitaText($"La condotta forzata di una stazione di sollevamento deve essere posata al di sopra del livello di riflusso.", string.Format(RichtextVorlage, $@"La condotta forzata di una stazione di sollevamento deve essere posata al di sopra del livello di riflusso. Non è consentito un collegamento senza dislivello."), nameof(AW_HebeanlageDruckleitungFehlerhaft));
        }
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            return new DitaText($"Nessun oggetto di drenaggio è collegato al componente dell'unità di sollevamento.", string.Format(RichtextVorlage, $@"Gli oggetti di drenaggio collegati a una stazione di sollevamento delle acque reflue sono obbligatori per il calcolo. Completare la rete di tubazioni."), nameof(AW_HebeAnlageNichtKomplettAngeschlossen));
        }
        /// <summary>
        /// According to the message text, the first argument is the required useful volume and the
        /// second the product's maximum usable volume. Both are strings, so swapping them still
        /// compiles but puts each value in the wrong place in the sentence.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            return new DitaText($@"L'unità di sollevamento è adatta solo per un uso limitato in conformità alla norma DIN EN 12050-3, in quanto il volume utile richiesto di {volumenDruckleitung} non è disponibile. (volume massimo utilizzabile = {nutzvolumenProdukt}). [DIN EN 12056-4 | Paragrafo 6.3]", string.Format(RichtextVorlage, $@"Controllare la condotta forzata o l'unità di sollevamento selezionata."), nameof(AW_HebeanlageNutzvolumen));
        }
        /// <summary>
        /// symbolname is placed directly after the article "Il", so the caller supplies the
        /// component's display name without an article of its own.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            return new DitaText($@"Il {symbolname} non può trasmettere in modo permanente il flusso volumetrico in entrata.", string.Format(RichtextVorlage, $@"Selezionare un altro prodotto con le proprietà appropriate."), nameof(AW_HebeanlageZuKlein));
        }
        /// <summary>
        /// As in AW_IstKleinerSollVolumenstrom below, the first parameter is the actual value and
        /// the second the target. The HTML detail is the plain message without the bracketed
        /// standard reference.
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
        {
            return new DitaText($@"La velocità di flusso effettiva della sezione di {istFließgeschw} è inferiore alla velocità di flusso target di {sollFließgeschw}. [DIN 1986-100 | Paragrafo 14.3.2]", string.Format(RichtextVorlage, $@"La velocità di flusso effettiva della sezione di {istFließgeschw} è inferiore alla velocità di flusso target di {sollFließgeschw}."), nameof(AW_IstKleinerSollFliessgeschw));
        }
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            return new DitaText($@"La portata volumetrica effettiva della sezione di {istVolumenstrom} è inferiore alla portata volumetrica target richiesta di {sollVolumenstrom}. [DIN 1986-100 | Paragrafo 14.3.4]", string.Format(RichtextVorlage, $@"La portata volumetrica effettiva della sezione di {istVolumenstrom} è inferiore alla portata volumetrica target richiesta di {sollVolumenstrom}."), nameof(AW_IstKleinerSollVolumenstrom));
        }
        /// <summary>
        /// Parameterless, and the plain and HTML texts are identical.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText("Un percorso di flusso può contenere esattamente una sola connessione di tubi.", string.Format(RichtextVorlage, $"Un percorso di flusso può contenere esattamente una sola connessione di tubi."), nameof(AW_JederFliesswegMussGenauEinStartbauteilEnthalten));
        }
        /// <summary>
        /// The first value is the section's nominal diameter and the second the diameter of the
        /// roof drain product actually designed; both follow "DN " in the text.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            return new DitaText($@"Non è disponibile uno scarico a tetto nella sezione nominale DN {teilsteckenNennweite}. È stato invece progettato un prodotto in DN {dachablaufNennweite}.", string.Format(RichtextVorlage, $@"Si prega di controllare le larghezze nominali dei prodotti di scarico sul tetto disponibili e la larghezza nominale della sezione corrispondente."), nameof(AW_KeinDachablaufInTeilstreckenNennweite));
        }
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            return new DitaText($"La sequenza di prodotti selezionata non è adatta all'acqua di scarico contenente sostanze fecali.", string.Format(RichtextVorlage, $@"Selezionare un'altra sequenza di prodotti con unità di sollevamento adatte all'acqua di scarico contenente materiale fecale."), nameof(AW_KeineFaekalienHebeanlageInProduktfolge));
        }
        /// <summary>
        /// The two counts appear as "{unedited} di {all}", so "3" and "12" give "3 di 12". They
        /// arrive as strings, so nothing here checks that the first is not larger than the second.
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            return new DitaText($@"Nella rete di tubature, {uneditedTsAnzahl} di {allTsAnzahl} non sono ancora stati modificati.", string.Format(RichtextVorlage, $@"Si prega di modificare le sezioni dei percorsi di flusso."), nameof(AW_KeineFestgelegteTeilstreckenLaenge));
        }
        /// <summary>
        /// Shares its HTML detail sentence with AW_KeineRegenspendeHofAblaeufe. The two differ only
        /// in the plain message and in the name passed as identifier.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
        {
            return new DitaText($@"Per il dimensionamento degli scarichi del tetto non è specificato alcun tasso di pioggia.", string.Format(RichtextVorlage, $"Inserire un tasso di pioggia nelle opzioni."), nameof(AW_KeineRegenspendeDachAblaeufe));
        }
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            return new DitaText($@"Per il dimensionamento degli scarichi di cantiere non è specificato alcun tasso di pioggia.", string.Format(RichtextVorlage, $"Inserire un tasso di pioggia nelle opzioni."), nameof(AW_KeineRegenspendeHofAblaeufe));
        }
        /// <summary>
        /// The first two counts are joined by a slash, so "2" and "5" give "2/5". jährlichkeit is
        /// followed by "anni", so the caller passes only the number of years.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            return new DitaText($"Per il calcolo dell'area di ritenzione delle acque piovane, {anzahlFehlend}/{gesamtAnzahl} eventi pluviometrici, manca la resa pluviometrica. Periodo di ritorno: {jährlichkeit} anni.", string.Format(RichtextVorlage, $@"Inserire le donazioni di pioggia mancanti nelle opzioni."), nameof(AW_KeineRegenspendeRRR));
        }
        /// <summary>
        /// festgelegteNennweiten is inserted as one string, so any separator between the listed
        /// diameters must already be part of the value.
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            return new DitaText($@"Non è disponibile una larghezza nominale continua per i pluviali. Sono state definite le seguenti larghezze nominali: {festgelegteNennweiten}.", string.Format(RichtextVorlage, $@"Controllare la sequenza dei prodotti e il diagramma per le larghezze nominali specificate."), nameof(AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten));
        }
        /// <summary>
        /// The plain message adds the bracketed standard reference, and the HTML detail repeats
        /// everything before it. The diameter appears after "DN " in both.
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            return new DitaText($@"Non è disponibile alcun tubo che soddisfi la condizione di avvio per il drenaggio in pressione. Vale anche per il tubo selezionato in DN {Rohrnennweite}. [DIN 1986-100 | Paragrafo 14.3.5]", string.Format(RichtextVorlage, $@"Non è disponibile alcun tubo che soddisfi la condizione di avvio per il drenaggio in pressione. Vale anche per il tubo selezionato in DN {Rohrnennweite}."), nameof(AW_KeinRohrGenuegtAnlaufbedingung));
        }
        /// <summary>
        /// This method pairs with AW_KeinRohrKleinerGleichDachablauf. Here the HTML detail ties the
        /// equal-diameter rule to roof drains with horizontal outlets, while the other method
        /// covers vertical outlets with the smaller-or-equal rule.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            return new DitaText($@"Non sono disponibili tubi con un diametro nominale pari al diametro nominale DN {bauteilNennweite} dell'uscita del tetto.", string.Format(RichtextVorlage, $@"Il diametro nominale della sezione di uno scarico sul tetto con uscita orizzontale deve essere identico al diametro nominale dello scarico sul tetto."), nameof(AW_KeinRohrGleichDachablauf));
        }
        /// <summary>
        /// Parameterless, with identical plain and HTML texts.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            return new DitaText($"Nessun tubo disponibile nelle dimensioni della tabella di dimensionamento.", string.Format(RichtextVorlage, $@"Nessun tubo disponibile nelle dimensioni della tabella di dimensionamento."), nameof(AW_KeinRohrInBemessungstabellenGroesse));
        }
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            return new DitaText($@"Non sono disponibili tubi il cui diametro nominale sia inferiore o uguale al diametro nominale DN {bauteilNennweite} dello scarico del tetto.", string.Format(RichtextVorlage, $@"Il diametro nominale della sezione di uno scarico sul tetto con uscita verticale deve essere inferiore o uguale al diametro nominale dello scarico sul tetto."), nameof(AW_KeinRohrKleinerGleichDachablauf));
        }
        /// <summary>
        /// Per the message text, mindestNennweite is the required minimum diameter and
        /// rohrNennweite the smaller diameter the calculation continues with. The HTML detail drops
        /// only the standard reference.
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            return new DitaText($@"Nessun tubo con diametro nominale >= DN {mindestNennweite} disponibile. Continuare con tubi di DN {rohrNennweite}. [DIN 1986-100 | Paragrafo 14.3.2]", string.Format(RichtextVorlage, $@"Nessun tubo con diametro nominale >= DN {mindestNennweite} disponibile. Continuare con tubi di DN {rohrNennweite}."), nameof(AW_KeinRohrMitNennweiteGroßGenug));
        }
        /// <summary>
        /// This licence message and AW_LizenzFür_VAC_fehlt each use one sentence for both the plain
        /// and HTML texts. They differ only in the drainage type, pressure here and vacuum there.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
        {
            return new DitaText($"Le tubazioni di drenaggio in pressione sono prese in considerazione solo con una licenza corrispondente.", string.Format(RichtextVorlage, $"Le tubazioni di drenaggio in pressione sono prese in considerazione solo con una licenza corrispondente."), nameof(AW_LizenzFür_DR_fehlt));
        }
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            return new DitaText($"I tubi di drenaggio sottovuoto sono presi in considerazione solo se è disponibile una licenza corrispondente.", string.Format(RichtextVorlage, $"I tubi di drenaggio sottovuoto sono presi in considerazione solo se è disponibile una licenza corrispondente."), nameof(AW_LizenzFür_VAC_fehlt));
        }
        /// <summary>
        /// Shares the 45° rule, the standard reference and the HTML detail with
        /// AW_LueftungszusammenFuehrungen. The two differ in whether the plain message concerns
        /// deviations or junctions of vent pipes.
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
        {
            return new DitaText("Le deviazioni dei tubi di ventilazione devono essere progettate a 45°. [DIN 1986-100 | Paragrafo 6.5.1]", string.Format(RichtextVorlage, $"Verificare la progettazione della rete di tubazioni."), nameof(AW_Lueftungsumlenkung));
        }
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            return new DitaText("Le giunzioni dei condotti di ventilazione devono essere progettate a 45°. [DIN 1986-100 | Paragrafo 6.5.1]", string.Format(RichtextVorlage, $"Verificare la progettazione della rete di tubazioni."), nameof(AW_LueftungszusammenFuehrungen));
        }
        /// <summary>
        /// The HTML detail extends the plain prohibition by naming the permitted connection points,
        /// the main and the secondary ventilation.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            return new DitaText("Non è consentito collegare la ventilazione delle stazioni di sollevamento ai pluviali. [DIN 1986-100 | Paragrafo 6.5.3]", string.Format(RichtextVorlage, $"La tubazione di ventilazione delle unità di sollevamento può essere collegata sia alla ventilazione principale che a quella secondaria, ma non ai pluviali."), nameof(AW_LüftungHebeanlage));
        }
        /// <summary>
        /// The plain message states a limit of at most one drainage object per flow path. The HTML
        /// detail only points the user to the associated section.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            return new DitaText("Un percorso di flusso può contenere al massimo 1 oggetto di drenaggio.", string.Format(RichtextVorlage, $"Controllare la sezione associata."), nameof(AW_MehrAls1EntwaesserungsObjekt));
        }
    }
}
