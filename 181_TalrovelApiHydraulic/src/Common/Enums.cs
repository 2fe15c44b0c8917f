namespace Talrovel.Api.Hydraulic.Common
{
    /// <summary>
    /// Sichtbarkeitsstatus der Messgrößen der Apparate.
    /// </summary>
    public enum ValueVisibility
    {
        /// <summary>
        /// Der Wert wird nur in der GUI des Anwenders dieses Apparates angezeigt.
        /// </summary>
        Private, 

        /// <summary>
        /// Der Wert wird in allen Downstream-Apparaten des Apparates angezeigt.
        /// </summary>
        Public
    }


    /// <summary>
    /// Wichtigkeitsgrade bei den Message-Events der Komponenten.
    /// </summary>
    public enum MessageLevel
    {
        /// <summary>
        /// Positive Informationsnachricht.
        /// </summary>
        Success = 0x0,

        /// <summary>
        /// Informationsnachricht.
        /// </summary>
        Information = 0x1,

        /// <summary>
        /// Warnung vor problematischer, aber noch funktionsfähiger Situation.
        /// </summary>
        Warning = 0x2,

        /// <summary>
        /// Nachricht über einen nicht korrigierbaren Fehler.
        /// </summary>
        Error = 0x3,

        /// <summary>
        /// Nachricht über einen fatalen Fehler.
        /// </summary>
        FatalError = 0x4,
    }
}
