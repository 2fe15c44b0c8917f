namespace Talrovel.VDIErweiterungen.Model.Blatt20
{
    /// <summary>
    /// Bauart des Wärmetauschers einer Frischwasserstation oder ThermoBox.
    /// </summary>
    public enum WärmetauscherAusführung
    {
        Plattenerwärmer,
        Rohrbündelerwärmer
    }
}
