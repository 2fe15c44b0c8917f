/*
 * Cover-sheet report model that adds nothing of its own; it passes the cover-sheet factory and the
 * optional version and client strings unchanged to the base.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using System;

namespace Talrovel.KTS.Reporting.ReportModels
{
    public class DeckblattReportModelKts : DeckblattReportModel
    {
        public DeckblattReportModelKts(Func<ProjektDeckblatt> projektDeckblattFactory, string dataVersion = null, string ralmeriaVersion = null, string clientVersion = null, string clientName = null) : base(projektDeckblattFactory, dataVersion, ralmeriaVersion, clientVersion, clientName)
        {
        }
    }
}
