/*
 * Binds the preset repository for simulation report options to the ".simprint" extension, a named
 * default preset and the CreateDefault factory, passing both configuration directories to the
 * base.
 */
using Talrovel.Common.Services.Persistence;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions
{
  public class SimulationReportOptionsRepository : PresetsRepository<SimulationReportOptions>
  {
    public SimulationReportOptionsRepository(string applicationConfigDirectory, string? userConfigDirectory) : base(
      applicationConfigDirectory, userConfigDirectory, ".simprint", "01 - Standard (lang)",
      SimulationReportOptions.CreateDefault)
    {
    }
  }
}
