namespace Talrovel.Core.Dpni.Contracts
{
    /// <summary>
    /// Dieser Typ stellt eine mögliche Markierungsstufe sowie ein explizites Grauwerten im 3D-Ansicht dar.
    /// </summary>
    public enum HighlightType
    {
        /// <summary>
        /// Größte Markierung.
        /// </summary>
        Level1,
        /// <summary>
        /// Zweitgrößte Markierung.
        /// </summary>
        Level2,
        /// <summary>
        /// Geringste Markierung.
        /// </summary>
        Level3,
        /// <summary>
        /// Grauwerten.
        /// </summary>
        GrayedOut
    }
}
