/*
 * Stores heating print presets as ".hzprint" files in application and user config directories,
 * seeding "01 - Standard (lang)" from HeizungsReportOptionen.CreateDefault.
 */
using Talrovel.Common.Services.Persistence;
using Talrovel.Core.Hydraulic.Reporting.Heating;
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;

public class HeizungsReportOptionsRepository(string applicationConfigDirectory, string userConfigDirectory) : PresetsRepository<HeizungsReportOptionen>(applicationConfigDirectory, userConfigDirectory, ".hzprint", "01 - Standard (lang)", HeizungsReportOptionen.CreateDefault)
{
}
