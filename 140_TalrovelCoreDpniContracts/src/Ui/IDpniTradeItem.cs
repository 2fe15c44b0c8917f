namespace Talrovel.Core.Dpni.Contracts.Ui
{
    /// <summary>
    /// Stellt ein Gewerk mit seiner Datenhaltung und seiner Benutzeroberfläche dar.
    /// </summary>
    public interface IDpniTradeItem
    {
        /// <summary>
        /// Ruft das Gewerk ab.
        /// </summary>
        Trade Trade { get; }

        /// <summary>
        /// Ruft den Anzeigenamen ab.
        /// </summary>
        string Displayname { get; }

        /// <summary>
        /// Ruft die <see cref="IDpni"/>-Instanz ab.
        /// </summary>
        IDpni Dpni { get; }

        /// <summary>
        /// Ruft die <see cref="IDpniUi"/>-Instanz ab.
        /// </summary>
        IDpniUi DpniUi { get; }
    }
}
