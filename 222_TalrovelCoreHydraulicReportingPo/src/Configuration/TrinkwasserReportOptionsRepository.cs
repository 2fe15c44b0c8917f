/*
 * Holds the presets for TrinkwasserReportOptionen, passing both folder paths, the ".twprint"
 * suffix, a default preset name and TrinkwasserReportOptionen.CreateDefault to PresetsRepository.
 */
namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.Configuration;

using Talrovel.Common.Services.Persistence;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels;

public class TrinkwasserReportOptionsRepository: PresetsRepository<TrinkwasserReportOptionen>
{
    public TrinkwasserReportOptionsRepository(string applicationFolders, string userConfigDirectory) 
        : base(applicationFolders, userConfigDirectory, ".twprint",  "01 - Standard (lang)", TrinkwasserReportOptionen.CreateDefault)
    {
        
    }
}
