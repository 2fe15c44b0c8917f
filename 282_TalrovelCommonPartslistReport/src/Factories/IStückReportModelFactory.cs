/*
 * Declares the source PartsListReportModel.Refresh draws on: one call returns the flat parts it
 * groups, the other the per-Teilstrecke part lists it exposes unchanged.
 */
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Report.ReportModels;
using System.Collections.Generic;

namespace Talrovel.Common.Partslist.Report.Factories
{
    public interface IStückReportModelFactory
    {
        IEnumerable<GroupableStück> CreateStückReportModels();

        IEnumerable<TeilstreckenBauteilReportModel> CreateProTeilstreckeKumulierteStückReportModels();
    }
}
