using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// One row of the consumers' setting list: a consumer, or a valve on its connection, with its Kv value and
    /// presetting, grouped by the consumer (ObjektId) and its floor.
    /// </summary>
    public class VerbraucherEinstellungReportModel
    {
        public string VerbraucherNummer { get; set; }

        public string Produktbezeichnung { get; set; }

        public string Bezeichnung { get; set; }

        public Leistung? Leistung { get; set; }

        public string KvWert { get; set; }

        public string Nv { get; set; }

        public string ObjektId { get; set; }

        public string RaumName { get; set; }

        public string RaumNummer { get; set; }

        public string Etage { get; set; }
    }
}
