/*
 * Preset store for KTS report options, the one CreateOptionsViewModel constructs. It passes the
 * ".ktsprint" extension, "01 - komplett" as the named preset and a lambda calling
 * KtsReportOptions.CreateDefault.
 */
using Talrovel.Common.Services.Persistence;
using Talrovel.KTS.Reporting.ReportOptions;

namespace Talrovel.Core.KTS.Report.UI.Configuration
{
  public class KtsReportOptionsRepository : PresetsRepository<KtsReportOptions>
  {
    public KtsReportOptionsRepository(string applicationConfigDirectory, string userConfigDirectory) 
      : base(applicationConfigDirectory, userConfigDirectory, ".ktsprint", "01 - komplett", () => KtsReportOptions.CreateDefault())
    {
    }
  }
}
