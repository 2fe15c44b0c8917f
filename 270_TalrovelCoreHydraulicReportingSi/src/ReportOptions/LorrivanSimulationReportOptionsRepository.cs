/*
 * Preset repository for simulation report options, bound to an application and a user config
 * directory. It passes the base a fixed ".khssimprint" suffix, the fixed name "01 - Standard
 * (lang)" and CreateDefault as its factory.
 */
using Talrovel.Common.Services.Persistence;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Lorrivan.Simulation.Reporting.ReportOptions;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions
{
    public class LorrivanSimulationReportOptionsRepository : PresetsRepository<LorrivanSimulationReportOptions>
    {
        public LorrivanSimulationReportOptionsRepository(string applicationConfigDirectory, string userConfigDirectory)
            : base(applicationConfigDirectory, userConfigDirectory, ".khssimprint", "01 - Standard (lang)",
                LorrivanSimulationReportOptions.CreateDefault)
        {
        }
    }
}
