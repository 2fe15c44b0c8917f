using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Art und Weise des Nenndrucksystems von Materialien und Bauteilen wie z.b. Rohren und Armaturen
    /// PN steht für "Druckstufe (Nenndruck), zulässiger Druck bei 20 °C
    /// Class steht für Druckklasse
    /// </summary>
    public enum NenndruckSystem
    {
        /// <summary>
        /// Nenndruck nach ISO (PN)
        /// </summary>
        IsoPn = 0,

        /// <summary>
        /// Zulässiger Druck - Druckklasse (Druckstufen im Englischen heißen Class)
        /// </summary>
        Class = 1,

        /// <summary>
        /// Zulässiger Druck - Druckstufe (Nenndruck)
        /// </summary>
        Pn = 2,
    }

    /// <summary>
    /// Art und Weise der Verbindungsdurchmesserangabe
    /// </summary>
    public enum VerbindungsDurchmesserAngabe
    {
        /// <summary>
        /// Nominaler(gerundeter) Durchmesser, der als Bezeichnung für das gesamte Rohr verwendet wird
        /// </summary>
        DN = 0,

        /// <summary>
        /// Außendurchmesser des Anschlusses
        /// </summary>
        DA = 1,

        /// <summary>
        /// Angabe als Rohrgewinde (Rp, Whitworth-Innengewinde), wie an den Anschlüssen der Trinkwassererwärmer
        /// </summary>
        Rp = 3,
    }

    /// <summary>
    /// Der Verzweigungstyp gibt an was für ein ort von Verzweigung das Bauteile ist
    /// </summary>
    public enum VerzweigungsBauteilTyp
    {
        /// <summary>
        /// T-Verzeigung bzw. Rohrkreuz ganz allgemein
        /// </summary>
        Tstück = 0,
        /// <summary>
        /// Vereinigungs T-Stück
        /// </summary>
        VereinigungsTstück,
        /// <summary>
        /// DoppelDose
        /// </summary>
        DoppelDose,
        /// <summary>
        /// PWC Thermo-Trenner
        /// </summary>
        PwcThermoTrenner,
        /// <summary>
        /// PWH Thermo-Trenner
        /// </summary>
        PwhThermoTrenner,
        /// <summary>
        /// Vereinigungs-Kreuzstück bzw. X-(Kreuzrohr-) Rohrverzweigung
        /// </summary>
        VereinigungsKreuzstück,
        /// <summary>
        /// Bauteilart wird nicht unterstützt
        /// </summary>
        NotSupported,
        /// <summary>
        /// Reduziertes T-Stück und Kreuzstück (von der Verzweigungsstück-Suche der Produktdaten-Services genannt)
        /// </summary>
        TStückReduziert,
        Kreuzstück,
        // Kinds of the branch-fitting table of the sheet 29 adapters.
        Winkelstück,
        Bogen_90,
        Bogen_Rückführung,
        Bogen,
        Bogen_Rücklauf,
        FalscheRichtung,
        Abzweig,
        Kreuz,
    }

    /// <summary>
    /// Lieferform
    /// </summary>
    public enum Lieferform
    {
        /// <summary>
        /// Lieferform als Stange (meist bei Metallrohren)
        /// </summary>
        [EnumDescription("Lieferform_Stange", resourceLoader: typeof(TechnicalDataResourceLoader))]
        Stange = 1,

        /// <summary>
        /// Lieferform als Ring
        /// </summary>
        [EnumDescription("Lieferform_Ring", resourceLoader: typeof(TechnicalDataResourceLoader))]
        Ring,

        /// <summary>
        /// Lieferform als Stück
        /// </summary>
        [EnumDescription("Lieferform_Stück", resourceLoader: typeof(TechnicalDataResourceLoader))]
        Stück
    }
}
