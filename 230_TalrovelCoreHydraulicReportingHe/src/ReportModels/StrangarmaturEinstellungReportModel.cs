using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// One row of the riser valves' setting list: a balancing or differential pressure valve with its Kv value,
    /// presetting and size, and the section it sits in.
    /// </summary>
    public class StrangarmaturEinstellungReportModel
    {
        public string Bezeichnung { get; set; }

        public KvWert? KvWert { get; set; }

        public string Nv { get; set; }

        public int? Nennweite { get; set; }

        public string Produkt { get; set; }

        public int TeilstreckenNummer { get; set; }
    }
}
