namespace Talrovel.VDI3805.Blatt1000
{
    /// <summary>
    /// Art der Dämmung.
    /// </summary>
    public enum DaemmungsArt
    {
        /// <summary>
        /// Schlauch-Dämmung
        /// </summary>
        SchlauchDaemmung = 0x1,
        /// <summary>
        /// Wickel-Dämmung
        /// </summary>
        WickelDaemmung = 0x2,

        /// <summary>
        /// These are plain codes, not bit flags: 3 is its own kind and not Schlauch plus Wickel. No
        /// member has the value 0.
        /// </summary>
        BrandSchutzManschette = 0x3
    }
}
