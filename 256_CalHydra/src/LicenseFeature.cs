namespace CalHydra
{
    /// <summary>
    /// Module numbers of the licence that CalHydra asks for (the same numbers as the Studio's modules).
    /// </summary>
    public enum LicenseFeature
    {
        Trinkwasser = 1,
        Abwasser = 2,
        Heizung = 3,
        DruckrohrEntwässerung = 9,
        Raumbuch = 12,
        Multikessel = 14,
    }
}
