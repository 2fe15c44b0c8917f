namespace Talrovel.Core.Hydraulic.Heizung.Contracts
{
    /// <summary>
    /// Abschnitt eines Heizungsnetzes, für den eigene Dimensionierungsvorgaben (R-Wert, maximale
    /// Fließgeschwindigkeit) gelten. Die Werte sind die, unter denen die Heizungsteile den Abschnitt
    /// ansprechen.
    /// </summary>
    public enum HeizungsNetzabschnitt
    {
        Ausbreitung,
        Steigstrang,
        Anbinder,
        Einrohr,
        Primär,
        Sekundär,
        Tertiär,
        Innengebäude,
        Anbindeleitung,
        Verteilungsnetz,
        Verbraucherabschnitt,
        Verteilabschnitt,
        Erzeugerabschnitt
    }
}
