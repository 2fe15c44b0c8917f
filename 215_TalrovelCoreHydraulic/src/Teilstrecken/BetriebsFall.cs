using System.ComponentModel;


namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// None is the default value 0 and stands for no operating case.
    /// </summary>
    public enum BetriebsFall
    {
        None,
        Entnahme,
        PwhZirkulation,
        PwcZirkulation,
        Heizung,
        Spülung,
        GasVersorgung,
        Abwasser,
        Kälte,
        // Operating cases of the fluid design (143): standstill, run-down, load case and distributor design
        Stillstand,
        Auslauf,
        Lastfall,
        Verteilerauslegung,
        Gespült,
        Spülend,
        ThermischeDesinfektion,
        Warmwasserzirkulation,
        Kaltwasserzirkulation,
        Löschfall,
        Spülfall,
        ErsterAngenommenerBetriebsfall,
        // Design case: the characteristic curves (073) and the wastewater report (277) read the results of this case
        Auslegung,
        // The heating design's wrong-flow case: only circulating sections carry flow (167).
        Fehlstrom,
        // The solar circulation of a heating plant (167's model detection).
        Solar,
    }

    /// <summary>
    /// How insulation is determined: from catalogue, by standard, manually, none, or pre-insulated
    /// pipe.
    /// </summary>
    public enum DämmstoffBerechnungsArt
    {
        NachKatalog,

        NachNorm,

        Manuell,

        Ungedämmt,

        Vorgedämmt,

        Wärmedurchgang,

        // The insulation of the section still has to be designed (124's insulation service).
        AuslegungDämmungBenötigt,

        // Insulation by the drinking-water rules: 132's options set it on the hot-water pipes.
        Trinkwasser,

        // Insulation by dew-point calculation, which 151's heating sections mark.
        TautropfenBerechnung,
    }

    public enum HydraulischerAbschnittsTyp
    {
        /// <summary>
        /// The Description text is meant for display.
        /// </summary>
        [Description("Übergabekreis")]
        Übergabekreis,
        [Description("Erzeugerkreis")]
        Erzeugerkreis,
    }
}
