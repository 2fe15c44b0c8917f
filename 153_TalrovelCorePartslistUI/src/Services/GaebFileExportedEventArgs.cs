/*
 * Carries the full path of a finished GAEB export file to event handlers.
 */
namespace Talrovel.Core.Partslist.UI.Services
{
    public class GaebFileExportedEventArgs
    {
        public GaebFileExportedEventArgs(string exportedFileName)
        {
            ExportedFileName = exportedFileName;
        }

        public string ExportedFileName { get; }
    }
}
