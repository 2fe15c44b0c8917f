namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Öffnet die Bearbeitung der Projektdaten (Deckblatt); true, wenn sie geändert wurden.
    /// </summary>
    public delegate bool EditProjectDataHandler();

    /// <summary>
    /// Öffnet die Bearbeitung der Anwendungsdaten (Konfiguration) auf der genannten Seite; true, wenn sie geändert wurden.
    /// </summary>
    public delegate bool EditApplicationDataHandler(string page);
}
