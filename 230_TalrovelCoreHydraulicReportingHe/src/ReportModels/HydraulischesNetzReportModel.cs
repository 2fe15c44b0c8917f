using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// One hydraulic network of the report (one pump) with the circuits of its balancing pages.
    /// </summary>
    public class HydraulischesNetzReportModel
    {
        public HydraulischesNetzReportModel(IHydraulischesNetz hydraulischesNetz, IEnumerable<HydraulischerKreisReportModel> rvFließwege, IMaterialRepository materialRepository)
        {
            AlleRvFließwege = rvFließwege;
        }

        public IEnumerable<HydraulischerKreisReportModel> AlleRvFließwege { get; }
    }
}
