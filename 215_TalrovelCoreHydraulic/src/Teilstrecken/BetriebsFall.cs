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
