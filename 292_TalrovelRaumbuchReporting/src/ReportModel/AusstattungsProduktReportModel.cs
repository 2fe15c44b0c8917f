using System.Drawing;
using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.Reporting.ReportModel
{
    /// <summary>
    /// One equipment product of a room as printed in the equipment list.
    /// </summary>
    public class AusstattungsProduktReportModel
    {
        public AusstattungsProdukt AusstattungsProdukt { get; set; }

        public Bitmap Produktbild { get; set; }

        public string QrCode { get; set; }

        public string KurzText1 { get; set; }

        public string KurzText2 { get; set; }

        public string TechnischeDaten { get; set; }
    }
}
