/*
 * Immutable record of one Teilstrecke's parts, returned by IStückReportModelFactory and exposed as
 * PartsListReportModel.TeilstreckenStückliste, tagged with document name, trade, Teilstrecke
 * number and medium.
 */
using Talrovel.Common.Partslist.Model;
using System.Collections.Generic;

namespace Talrovel.Common.Partslist.Report.ReportModels
{
    public class TeilstreckenBauteilReportModel
    {
        public string DocumentDisplayName { get; }

        public string Trade { get; }

        public int TeilstreckenNo { get; }

        /// <summary>
        /// Holds the sequence passed in, not a copy, so a lazy sequence is enumerated anew on every
        /// read.
        /// </summary>
        public IEnumerable<GroupableStück> Bauteile { get; }

        public string Medium { get; }

        public TeilstreckenBauteilReportModel(string documentDisplayName, string trade, int teilstreckenNo, IEnumerable<GroupableStück> bauteile, string medium)
        {
            DocumentDisplayName = documentDisplayName;
            Trade = trade;
            TeilstreckenNo = teilstreckenNo;
            Bauteile = bauteile;
            Medium = medium;
        }
    }
}
