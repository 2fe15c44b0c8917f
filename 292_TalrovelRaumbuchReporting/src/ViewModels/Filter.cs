/*
 * One save-dialog file type with its label, extension and export target; DialogFilter yields the
 * pair SaveFileDialog expects, e.g. "Adobe PDF|*.pdf".
 */
using Talrovel.Printing.Contracts;

namespace Talrovel.Raumbuch.Reporting.ViewModels
{
    public struct Filter {
        public Filter(string displayName, string fileExtension, ExportTarget exportTarget) {
            DisplayName = displayName;
            FileExtension = fileExtension;
            ExportTarget = exportTarget;
        }

        private string DisplayName { get; }
        public string FileExtension { get; }
        public ExportTarget ExportTarget { get; }

        public string DialogFilter => DisplayName + "|*" + FileExtension;
    }
}
