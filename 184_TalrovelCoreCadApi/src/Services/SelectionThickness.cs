namespace Talrovel.Core.CadApi.Services
{
    /// <summary>
    /// Thickness used when accentuating objects on screen. Large doubles the layer width when the
    /// print width is ByLayer; Small uses one pixel.
    /// </summary>
    public enum SelectionThickness
    {
        /// <summary>
        /// Das Highlighting wird wie der Layer eingerichtet
        /// </summary>
        ByLayer,

        /// <summary>
        /// Der Linientyp wird bei der Kennzeichnung von Objekten auf dem Bildschirm auf eine Pixelbreite gesetzt 
        /// </summary>
        Small,

        /// <summary>
        /// Der Linientyp wird entsprechend der Druckbreite des Objekts oder doppelt so breit wie der Objektlayer gesetzt wenn die Druckbreite ByLayer ist 
        /// </summary>
        Large,
    }
}
