/*
 * Returns fixed German progress texts of the labeling service, whatever the current UI culture is.
 */
namespace Talrovel.Core.Beschriftung.Services.Properties
{
    /// <summary>
    /// The progress messages of the labeling service.
    /// </summary>
    internal static class Resources
    {
        internal static string LabelingService_Beschriftung_wird_vorbereitet => "Beschriftung wird vorbereitet...";

        /// <summary>
        /// {0} is a format placeholder that the caller fills, for example with the name of what is
        /// being labelled.
        /// </summary>
        internal static string LabelingService_Beschriftung_für_wird_erstellt => "Beschriftung für {0} wird erstellt...";

        internal static string LabelingService_Beschriftung_wird_entfernt => "Beschriftung wird entfernt...";

        internal static string LabelingService_Beschriftung_wird_zurückgesetzt => "Beschriftung wird zurückgesetzt...";
    }
}
