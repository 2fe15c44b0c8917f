/*
 * Configures the generic preset repository for potable water report options with the two folder
 * paths, the fixed strings passed to the base and CreateDefault, which builds default options.
 */
using Talrovel.Common.Services.Persistence;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions
{
    public class TrinkwasserReportOptionsRepository : PresetsRepository<TrinkwasserReportOptionen>
    {
        public TrinkwasserReportOptionsRepository(string applicationFolders, string userConfigDirectory)
            : base(applicationFolders, userConfigDirectory, ".twprint", "01 - Standard (lang)", TrinkwasserReportOptionen.CreateDefault)
        {
        }
    }
}
