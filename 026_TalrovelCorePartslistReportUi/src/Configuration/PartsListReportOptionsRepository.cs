/*
 * Defines the persistence repository that stores and loads saved option presets for the parts-list
 * report, built on the generic presets repository.
 */
using Talrovel.Common.Partslist.Report.ReportModels;
using Talrovel.Common.Services.Persistence;

namespace Talrovel.Core.Partslist.Report.Ui.Configuration
{
    /// <summary>
    /// Zugriff auf gespeicherte Optionen für den Stücklistenbericht
    /// </summary>
    public class PartsListReportOptionsRepository : PresetsRepository<PartsListReportOptions>
    {
        /// <summary>
        /// The base class receives the two config directories, the ".partsprint" extension, the
        /// named default preset and a factory for fresh default options.
        /// </summary>
        public PartsListReportOptionsRepository(string applicationConfigDirectory, string userConfigDirectory)
            : base(applicationConfigDirectory, userConfigDirectory, ".partsprint", "01 - Stückliste (detailliert)", () => PartsListReportOptions.CreateDefault())
        {
        }
    }
}
