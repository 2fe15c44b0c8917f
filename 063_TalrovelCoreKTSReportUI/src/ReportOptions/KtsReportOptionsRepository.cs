/*
 * Preset store for KTS report options. It passes the ".ktsprint" extension, "01 - Standard" as the
 * named preset and KtsReportOptions.CreateDefault as the default factory.
 */
using Talrovel.Common.Services.Persistence;
using Talrovel.KTS.Reporting.ReportOptions;

namespace Talrovel.Core.KTS.Report.UI.ReportOptions
{
  public class KtsReportOptionsRepository : PresetsRepository<KtsReportOptions>
  {
    public KtsReportOptionsRepository(string applicationConfigDirectory, string userConfigDirectory) : base(applicationConfigDirectory, userConfigDirectory, ".ktsprint", "01 - Standard", KtsReportOptions.CreateDefault)
    {
    }
  }
}
