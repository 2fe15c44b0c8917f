/*
 * Specializes the generic presets repository for heating report options by handing its base the
 * two configuration directories plus a fixed file extension, preset name and default-options
 * factory.
 */
using Talrovel.Common.Services.Persistence;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.Configuration
{
    public class HeizungsReportOptionsRepository : PresetsRepository<HeizungsReportOptionen>
    {
        /// <summary>
        /// Only the directories come from the caller; the extension, preset name and factory are
        /// fixed in the base call.
        /// </summary>
        public HeizungsReportOptionsRepository(string applicationConfigDirectory, string userConfigDirectory) 
            : base(applicationConfigDirectory, userConfigDirectory, ".hzprint", "01 - Standard (lang)", HeizungsReportOptionen.CreateDefault)
        {
        }
    }
}
