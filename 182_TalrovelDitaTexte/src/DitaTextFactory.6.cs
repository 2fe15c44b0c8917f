/*
 * Builds Italian-language messages, each wrapped in a DitaText, for design checks on pipes, pumps,
 * pipe separators, insulation and downpipe drainage. Most report a failed check, and one reports a
 * successful one. Every method builds a display string and a second string that it passes to
 * ditatexteGenerieren. It then hands the display string, that call's result and a key equal to its
 * own method name to the DitaText constructor. Parameters are plain strings inserted verbatim, so
 * callers format numbers and units beforehand. The class is static and keeps no fields, so the
 * methods share no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// All three arguments are interpolated unchanged and no unit text is appended, so a caller
        /// passing "5 l/s" and "100 hPa" sees exactly those strings. The display text and the
        /// generator text are identical.
        /// </summary>
        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(string Apparat, string Auslegungsvolumenstrom, string maximal_zulaessige_Druckdifferenz)
        {
            string text2 = $"Non è stato possibile trovare alcun \"{Apparat}\" la cui perdita di pressione con una portata di picco di {Auslegungsvolumenstrom} sia inferiore a {maximal_zulaessige_Druckdifferenz}.";
            string jsonText = $"Non è stato possibile trovare alcun \"{Apparat}\" la cui perdita di pressione con una portata di picco di {Auslegungsvolumenstrom} sia inferiore a {maximal_zulaessige_Druckdifferenz}.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst");
        }

        /// <summary>
        /// Only the display text uses tsDn, placing it after a literal "DN". The generator receives
        /// a fixed sentence about matching the sleeve's nominal width, so the diameter never
        /// reaches ditatexteGenerieren.
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
        {
            string text = $"Non è disponibile un manicotto di protezione antincendio per il diametro nominale DN {tsDn}.";
            string jsonText = "Si prega di adattare la larghezza nominale della guaina antincendio alla larghezza nominale della TS.";
            return new DitaText(text, ditatexteGenerieren(jsonText), "EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden");
        }

        /// <summary>
        /// Both strings carry the same sentence. VolumenstromMitEinheit must already include its
        /// unit, because none is added. Druckdifferenz is inserted raw in the same way.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(string Druckdifferenz, string VolumenstromMitEinheit)
        {
            string text2 = $"Non è stato possibile trovare una pompa adatta che generi una differenza di pressione di {Druckdifferenz} alla portata volumetrica {VolumenstromMitEinheit}.";
            string jsonText = $"Non è stato possibile trovare una pompa adatta che generi una differenza di pressione di {Druckdifferenz} alla portata volumetrica {VolumenstromMitEinheit}.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "EsKonnteKeinePassendePumpeErmitteltWerden");
        }

        /// <summary>
        /// This method takes no input. text and text2 hold the same sentence: text goes to the
        /// generator and text2 is displayed, so the two roles match only while both literals stay
        /// equal.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
        {
            string text = "Non è stato possibile determinare la modanatura inliner. Potrebbe essere necessario adattare la serie di tubi per il tipo di sezione \"Tubo di rivestimento inliner\".";
            string text2 = "Non è stato possibile determinare la modanatura inliner. Potrebbe essere necessario adattare la serie di tubi per il tipo di sezione \"Tubo di rivestimento inliner\".";
            return new DitaText(text2, ditatexteGenerieren(text), "EsKonnteKeinInlinerFormstueckErmitteltWerden");
        }

        /// <summary>
        /// Nennweite follows a literal "DN", so callers pass the bare number: "50" gives "DN 50",
        /// while "DN 50" would give "DN DN 50". A null value interpolates as an empty string.
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, string Nennweite)
        {
            string text2 = $"Non è stato possibile trovare un prodotto adatto per '{Bauteil}' con diametro nominale DN {Nennweite} o superiore.";
            string jsonText = $"Non è stato possibile trovare un prodotto adatto per '{Bauteil}' con diametro nominale DN {Nennweite} o superiore.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "EsKonnteKeinPassendesProduktErmitteltWerden");
        }

        /// <summary>
        /// The parameter names carry units (m/s, l/s, hPa), but the sentence adds none. Callers
        /// must therefore include the units in the strings for them to appear.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(string maximale_Stroemungsgeschwindigkeit_in_MeterProSec, string Auslegungsvolumenstrom_in_LtrProSec, string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            string text2 = $"Non è stato possibile trovare un separatore di tubazioni che rispetti la velocità massima di flusso di {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} con una portata volumetrica di progetto di {Auslegungsvolumenstrom_in_LtrProSec}, la cui perdita di pressione sia inferiore a {maximal_zulaessige_Druckdifferenz_in_hPa} e la cui portata massima non venga superata.";
            string jsonText = $"Non è stato possibile trovare un separatore di tubazioni che rispetti la velocità massima di flusso di {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} con una portata volumetrica di progetto di {Auslegungsvolumenstrom_in_LtrProSec}, la cui perdita di pressione sia inferiore a {maximal_zulaessige_Druckdifferenz_in_hPa} e la cui portata massima non venga superata.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst");
        }

        /// <summary>
        /// One variable feeds both the display and the generator, so the two texts cannot differ.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
        {
            string text = "La sequenza di prodotti per l'isolamento contiene gusci isolanti e involucri isolanti. Tutti i prodotti devono essere dello stesso tipo.";
            return new DitaText(text, ditatexteGenerieren(text), "EsSindNurWickeldaemmungenOderDaemmschalenErlaubt");
        }

        /// <summary>
        /// This fixed message takes no input and, like the previous method, uses a single string
        /// for both roles.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            string text = "Attualmente è supportato solo un riscaldatore di acqua calda sanitaria per ogni percorso di flusso di acqua calda sanitaria.";
            return new DitaText(text, ditatexteGenerieren(text), "EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt");
        }

        /// <summary>
        /// This fixed message takes no input and passes the same literal to display and generation.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            string text = "Attualmente è supportato solo un dispositivo di raffreddamento dell'acqua fredda per ogni percorso di flusso PWC.";
            return new DitaText(text, ditatexteGenerieren(text), "EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt");
        }

        /// <summary>
        /// winkel is inserted directly after "deviazione adeguata", so the caller supplies any
        /// degree sign, for example "45°". Nennweite follows "DN" as in the methods above.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            string text2 = $"Nella sequenza di tubi non è stata trovata una deviazione adeguata {winkel} in DN {Nennweite}.";
            string jsonText = $"Nella sequenza di tubi non è stata trovata una deviazione adeguata {winkel} in DN {Nennweite}.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "EsWurdeKeinPassenderWinkelGefunden");
        }

        /// <summary>
        /// This uses the same sentence as EsWurdeKeinPassenderWinkelGefunden plus a note that the
        /// calculation continues with a zeta value of 0. The separate key lets the two cases be
        /// told apart.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            string text2 = $"Nella sequenza di tubi non è stata trovata una deviazione adeguata {winkel} in DN {Nennweite}. Il calcolo viene continuato con un valore zeta pari a 0.";
            string jsonText = $"Nella sequenza di tubi non è stata trovata una deviazione adeguata {winkel} in DN {Nennweite}. Il calcolo viene continuato con un valore zeta pari a 0.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0");
        }

        /// <summary>
        /// The display text states the unmet minimum of DN 70 with a bracketed norm reference. The
        /// generator gets a separate remedy sentence about checking the product sequence and
        /// diagram.
        /// </summary>
        public static DitaText FallleitungDnKleiner70()
        {
            string text = "Non sono disponibili tubi di almeno DN 70. [DIN 1986-100 | Paragrafo 14.1.4]";
            string linkText = "Controllare la sequenza dei prodotti e il diagramma per i diametri nominali specificati.";
            return new DitaText(text, ditatexteGenerieren(linkText), "FallleitungDnKleiner70");
        }

        public static DitaText FallleitungenAnbindungFehlerhaft()
        {
            // The generator text drops the bracketed norm reference and adds a reason clause about
            // noise and air loss in front of the 45° requirement.
            string text2 = "I pluviali superiori a 10 metri devono essere collegati ai collettori o alle tubazioni interrate con un angolo di 45°. [DIN 1986-100 | Paragrafo 6.2.2]";
            string jsonText = "Per evitare rumori e perdite d'aria, i pluviali superiori a 10 metri devono essere collegati ai collettori o alle tubazioni interrate con un angolo di 45°.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungenAnbindungFehlerhaft");
        }

        public static DitaText FallleitungenAnschlussfrei_Success()
        {
            // This is the success counterpart of the downpipe checks. The display text names the
            // design outcome, and the generator receives a short confirmation that the zones were
            // checked.
            string text2 = "I pluviali sono stati progettati con \"zone senza collegamenti\". [DIN 1986-100 | Paragrafo 6.2.2]";
            string jsonText = "Le zone prive di connessioni sono state controllate in conformità alla norma.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungenAnschlussfrei_Success");
        }

        public static DitaText FallleitungEndetMitFallleitungsverzug()
        {
            // Only the display text explains the rule. The generator receives a generic request to
            // change the drawing.
            string text2 = "Una catena di pluviali può terminare solo con un pluviale e non con un ritardo di pluviale.";
            string jsonText = "Si prega di modificare il disegno di conseguenza.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungEndetMitFallleitungsverzug");
        }

        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            // Four fixed messages cover two length bands, above 22 m and above 10 m up to 22 m,
            // and two positions. After the transition to the collector the connection-free length
            // is 1.5 m or 1 m. In the last segment it is 2 m in both bands. Each generator text
            // equals its display text minus the bracketed reference.
            string text2 = "I pluviali di lunghezza superiore a 22 metri richiedono una \"zona priva di collegamenti\": dopo il passaggio al tubo collettore, non deve esserci alcuno scarico per almeno 1,5 metri. [DIN 1986-100 | Paragrafo 6.2.2.3]";
            string jsonText = "I pluviali di lunghezza superiore a 22 metri richiedono una \"zona priva di collegamenti\": dopo il passaggio al tubo collettore, non deve esserci alcuno scarico per almeno 1,5 metri.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungenGroesser22MeterEinleitungAnschlussfrei");
        }

        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            // This is the above-22 m, last-segment case, requiring at least 2 m. Its wording
            // matches the 10–22 m variant except for the length band.
            string text2 = "I pluviali di lunghezza superiore a 22 metri richiedono una \"zona senza connessioni\": l'ultimo segmento del pluviale deve essere lungo almeno 2 metri. [DIN 1986-100 | Paragrafo 6.2.2.3]";
            string jsonText = "I pluviali di lunghezza superiore a 22 metri richiedono una \"zona senza connessioni\": l'ultimo segmento del pluviale deve essere lungo almeno 2 metri.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungenGroesser22MeterEndeAnschlussfrei");
        }

        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            // This is the above-10 m up to 22 m case after the transition, requiring 1 m instead
            // of the 1.5 m used above 22 m. Going by the wording, a downpipe of exactly 22 m falls
            // into this band.
            string text2 = "I pluviali di lunghezza superiore a 10 m e fino a 22 m richiedono una \"zona libera da connessioni\": lo scarico non può avvenire per almeno 1 m dopo il passaggio al tubo collettore. [DIN 1986-100 | Paragrafo 6.2.2.3]";
            string jsonText = "I pluviali di lunghezza superiore a 10 m e fino a 22 m richiedono una \"zona libera da connessioni\": lo scarico non può avvenire per almeno 1 m dopo il passaggio al tubo collettore.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungenKleiner22MeterEinleitungAnschlussfrei");
        }

        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            // This is the 10–22 m, last-segment case. The 2 m figure equals the above-22 m
            // variant, so only the stated length band differs.
            string text2 = "I pluviali di lunghezza superiore a 10 m e fino a 22 m richiedono una \"zona priva di collegamenti\": l'ultimo segmento del pluviale deve essere lungo almeno 2 metri. [DIN 1986-100 | Paragrafo 6.2.2.3]";
            string jsonText = "I pluviali di lunghezza superiore a 10 m e fino a 22 m richiedono una \"zona priva di collegamenti\": l'ultimo segmento del pluviale deve essere lungo almeno 2 metri.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungenKleiner22MeterEndeAnschlussfrei");
        }

        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            // The display text is short and carries the norm reference. The generator text
            // explains that a bypass is always needed above 22 m and that connection-free zones
            // alone are not enough.
            string text2 = "I pluviali superiori a 22 metri richiedono un tubo di bypass. [DIN 1986-100 | Paragrafo 6.2.2.4]";
            string jsonText = "Per i pluviali di lunghezza superiore a 22 metri è sempre necessario prevedere un tubo di bypass. Non è sufficiente contrastare le fluttuazioni di pressione previste con le sole \"aree di tubo senza raccordi\".";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungenUmgehungsleitungErforderlich");
        }

        public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
        {
            // selectedRohrDn is inserted after "DN" in a sentence stating the limits of more than
            // 4 kitchen drains and under DN 80. The generator receives only the remedy sentence
            // held in linkText.
            string text = $"Ci sono più di 4 scarichi della cucina e il diametro nominale DN {selectedRohrDn} del tubo scelto è inferiore a DN 80. [DIN 1986-100 | Paragrafo 14.1.4]";
            string linkText = "Controllare la sequenza dei prodotti e il diagramma per i diametri nominali fissi.";
            return new DitaText(text, ditatexteGenerieren(linkText), "FallleitungMehrAls4Küchenabläufe");
        }

        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            // The generator receives only a generic request to change the drawing, while the
            // display text states the main-ventilation rule.
            string text2 = "La prima sezione di un pluviale deve essere collegata a un sistema di ventilazione principale.";
            string jsonText = "Modificare il disegno di conseguenza.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungMussMitHauptLueftungAnfangen");
        }

        public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
        {
            // mindestRohrGröße appears only in the display text and carries its own unit, for
            // example "100 mm". The generator gets the same fixed remedy sentence as
            // FallleitungDnKleiner70.
            string text2 = $"Non sono disponibili tubi con un diametro interno di almeno {mindestRohrGröße}. [DIN EN 12056-3 | Tabella 8]";
            string jsonText = "Controllare la sequenza dei prodotti e il diagramma per i diametri nominali specificati.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallleitungRwMindestGroesse");
        }

        public static DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
        {
            // Soll and Ist fill "(Obiettivo: …, effettivo: …)". For example, Soll "3" and Ist "1"
            // show three required supports against one present. The generator text is identical
            // except that it lacks the trailing bracketed source tag.
            string text2 = $"Nei pluviali, deve essere previsto un supporto per pluviale ogni {abstandFallrohrStütze}, ma almeno uno per pluviale. (Obiettivo: {Soll}, effettivo: {Ist}) [ACO]";
            string jsonText = $"Nei pluviali, deve essere previsto un supporto per pluviale ogni {abstandFallrohrStütze}, ma almeno uno per pluviale. (Obiettivo: {Soll}, effettivo: {Ist})";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FallrohrstützenInFallleitungen");
        }

        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string GefundenerTyp, string DatanormLink, string ErwarteterTyp)
        {
            // GefundenerTyp and ErwarteterTyp are quoted as product types, and DatanormLink
            // appears quoted as the article ID. Both strings are identical.
            string text2 = $"Esiste un solo prodotto di tipo \"{GefundenerTyp}\" per l'ID articolo \"{DatanormLink}\". Tuttavia, ci si aspetta un prodotto di tipo \"{ErwarteterTyp}\".";
            string jsonText = $"Esiste un solo prodotto di tipo \"{GefundenerTyp}\" per l'ID articolo \"{DatanormLink}\". Tuttavia, ci si aspetta un prodotto di tipo \"{ErwarteterTyp}\".";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FalscherProduktTypFuerHerstellerIdArtikelnummer");
        }

        public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
        {
            // Bauteil_Handle appears in parentheses after the quoted component name, so the
            // message identifies the component both by name and by handle.
            string text2 = $"Si prega di controllare il database dei componenti: il componente '{Bauteil}' ({Bauteil_Handle}) deve essere assegnato a un dispositivo di misurazione e conteggio.";
            string jsonText = $"Si prega di controllare il database dei componenti: il componente '{Bauteil}' ({Bauteil_Handle}) deve essere assegnato a un dispositivo di misurazione e conteggio.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FehlendeMesseinrichtung");
        }

        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
        {
            // This message takes no input and uses identical display and generator sentences.
            string text2 = "Manca un sensore di temperatura nel percorso di flusso.";
            string jsonText = "Manca un sensore di temperatura nel percorso di flusso.";
            return new DitaText(text2, ditatexteGenerieren(jsonText), "FehlenderTemperaturSensorImSpuelFliessweg");
        }
    }
}
