/*
 * Holds one demand-profile picture together with its name and description for the report.
 */
using SixLabors.ImageSharp;

namespace Talrovel.KTS.Reporting.ReportModels
{
    public class BedarfsprofilImage
    {
        public string Beschreibung { get; set; }
        public Image Image { get; set; }
        public string Name { get; set; }
    }
}
