/*
 * Trade values numbered Trinkwasser 0, Abwasser 1, Heizung 2 by declaration order.
 */
#pragma warning disable 1591

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    public enum componentTrade
    {
        Trinkwasser,

        Abwasser,

        Heizung,

        CWS,

        Climate_SanitaryWaterHeating,

        HWSA,

        Hydraulic,

        Hydraulik,

        Hygiene,

        Installation,

        Installationswasser,

        NoTrade,

        Pentalpha,

        SHK_TrinkwarmwasserversorgungAnlagen,

        SK,

        Sanitär,

        SanitaerHeizung,

        SanitaryHeatingAC,

        TRINKWASSER,

        Trinkwasser_Kaeltewasser,

        Wasserversorgung,

        fVents,
        Bauwesen,
        Cad,
        Fluid,
        KG,
        SanitaerTrinkwasserUndEntwaesserungsanlagen,
        santInstallation,
        CentralHeating,
        DOMAIN_SWP_SK,
        Heating,
        Heizung2,
        HeizungSanitaerLueftung,
        Heizung_Sanitär,
        Heizungsanlagen,
        HgkHeizung,
        ThermalTechnic,
        hvac,
    }
}
