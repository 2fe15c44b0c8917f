namespace Talrovel.VDIErweiterungen.Model
{
    /// <summary>
    /// Talrovel's own additions to the products of one VDI 3805 sheet of one manufacturer, as read
    /// from one extension file. Several files of one sheet are merged by their revision date.
    /// </summary>
    public abstract class BlattErweiterungsDaten
    {
        /// <summary>
        /// Hersteller, dessen VDI-Daten erweitert werden.
        /// </summary>
        public string HerstellerId { get; set; }

        /// <summary>
        /// Revisionsdatum der Erweiterungsdatei im Format JJJJMMTT.
        /// </summary>
        public string Revisionsdatum { get; set; }
    }
}
