/*
 * Presets repository for the waste water print options; it stores them with the .awprint extension
 * under the application and user config directories, using "01 - Standard (lang)" as the default
 * preset name and WasteWaterReportOptions.CreateDefault to build the default options.
 */
using Talrovel.Common.Services.Persistence;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions
{
    public class WasteWaterReportOptionsRepository : PresetsRepository<WasteWaterReportOptions>
    {
        public WasteWaterReportOptionsRepository(string applicationConfigDirectory, string userConfigDirectory) :
            base(applicationConfigDirectory: applicationConfigDirectory,
                 userConfigDirectory: userConfigDirectory,
                 defaultOptionsFileExtension: ".awprint",
                 defaultPresetName: "01 - Standard (lang)",
                 createDefaultOptions: WasteWaterReportOptions.CreateDefault)
        {
        }
    }
}
