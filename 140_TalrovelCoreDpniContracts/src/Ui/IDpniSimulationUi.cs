namespace Talrovel.Core.Dpni.Contracts.Ui
{
    /// <summary>
    /// Stellt die Benutzeroberfläche zum Steuern und Kontrollieren einer Rohrnetzsimulation dar.
    /// </summary>
    public interface IDpniSimulationUi
    {
        /// <summary>
        /// Ruft die Logik zum Selektieren des 3D-Netzes ab.
        /// </summary>
        IDpniSelection Selection { get; }
    }
}
