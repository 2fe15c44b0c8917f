namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    /// <summary>
    /// Die weitere Vorgehensweise, wenn ein Strang eine Leitung kreuzt.
    /// </summary>
    public enum CrossingDirection
    {
        /// <summary>
        /// Als Wert für Variable
        /// </summary>
        Unknown,
        /// <summary>
        /// Entlang der Leitung, die die Kreuzung verursacht hat, ist der Start/Ende des vorhandenen Strangs
        /// </summary>
        EndendVonUnten,

        /// <summary>
        /// Entlang der Leitung, die die Kreuzung verursacht hat, wird ein Strang weitergeführt über die Kreuzung nach oben
        /// </summary>
        DurchgangNachOben,

        /// <summary>
        /// Die Leitung, die die Kreuzung verursacht hat, ist der Start des vorhandenen Strangs
        /// </summary>
        AnfangNachOben,

        /// <summary>
        /// Mirror of AnfangNachOben for downward runs. The riser ends here, coming from above.
        /// </summary>
        EndendVonOben,

        /// <summary>
        /// The line that caused the crossing starts the riser, which runs downward.
        /// </summary>
        AnfangNachUnten,

        /// <summary>
        /// The riser continues across the crossing, downward.
        /// </summary>
        DurchgangNachUnten
    }
}
