/*
 * Asks the user for an export file through a save-file dialog and derives the export format from
 * the chosen file's extension. The filter lists the formats in table order, so PDF comes first and
 * is the default extension. Filename keeps the last accepted path, and a cancelled dialog leaves
 * it unchanged.
 */
using System.IO;
using System.Linq;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Printing.Contracts;

namespace Talrovel.Printing.UI.Views.Dialogs
{
    /// <summary>
    /// Fragt Datei und Format eines Exports; <see cref="Filename"/> behält die zuletzt gewählte Datei.
    /// </summary>
    public class ExporterDialog
    {
        private static readonly (string Filter, string Extension, ExportTarget Target)[] Formats =
        {
            ("Adobe PDF (*.pdf)|*.pdf", ".pdf", ExportTarget.Pdf),
            ("Microsoft Excel (*.xlsx)|*.xlsx", ".xlsx", ExportTarget.Excel),
            ("Microsoft Word (*.docx)|*.docx", ".docx", ExportTarget.Docx),
            ("HTML (*.html)|*.html", ".html", ExportTarget.Html),
            ("Rich Text (*.rtf)|*.rtf", ".rtf", ExportTarget.Rtf),
            ("Text (*.txt)|*.txt", ".txt", ExportTarget.Txt),
            ("XML (*.xml)|*.xml", ".xml", ExportTarget.Xml)
        };

        private readonly ITalrovelFileDialog _fileDialog;

        public ExporterDialog(ITalrovelFileDialog fileDialog)
        {
            _fileDialog = fileDialog;
        }

        public string Filename { get; private set; }

        /// <summary>
        /// Das Format der gewählten Datei (nach ihrer Endung); null, wenn der Benutzer abbricht.
        /// </summary>
        public ExportTarget? ShowDialog(string fileName, string directory)
        {
            _fileDialog.Filter = string.Join("|", Formats.Select(f => f.Filter));
            _fileDialog.DefaultExt = Formats[0].Extension;
            _fileDialog.InitialDirectory = directory;
            _fileDialog.FileName = fileName;
            // Anything but an explicit true counts as cancel and returns null.
            if (_fileDialog.ShowSaveFileDialog() != true)
            {
                return null;
            }
            Filename = _fileDialog.FileName;
            var extension = Path.GetExtension(Filename).ToLowerInvariant();
            // An extension that matches no entry makes FirstOrDefault yield a default tuple.
            // Whenever the Target found is ExportTarget.None, the result is PDF. Example:
            // "Bericht.DOCX" is lowercased to ".docx" and gives Docx.
            return Formats.FirstOrDefault(f => f.Extension == extension).Target is var target && target != ExportTarget.None ? target : ExportTarget.Pdf;
        }
    }
}
