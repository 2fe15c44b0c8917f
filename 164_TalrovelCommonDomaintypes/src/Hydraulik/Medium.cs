namespace Talrovel.Common.Domaintypes.Hydraulik
{
    /// <summary>
    /// The media the technical product data distinguish (allowed media, and the medium that selects
    /// a product's operating limit, content or pressure loss).
    /// </summary>
    public enum Medium
    {
        Unspecified,
        Wasser,
        Wasser20,
        Wasser60,
        TrinkWasser,
        Warmwasser,
        Kaltwasser,
        KaltwasserVorlauf,
        KaltwasserRücklauf,
        KW,
        Frischwasser,
        KalkverarbeitendesRohwasser,
        CondensedWater,
        Heizwasser,
        Heizwasser50,
        Heizwasser_60_20,
        HeizwasserPlus,
        HeizwasserVorlauf,
        HeizwasserRücklauf,
        HeizwasserGemischt,
        HeizwasserWasserRotBraun,
        HWW,
        Pufferspeicherwasser,
        WasserMitGlykol,
        TrinkwasserMitGlykol,
        WasserSole15,
        WasserSole15Glycol,
        Heizöl,
        Wärmeträgeröl,
        PressgasN2,
        PressgasCO2
    }
}
