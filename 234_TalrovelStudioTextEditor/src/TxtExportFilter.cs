/*
 * Saves a text document's Text to a file in the system default encoding.
 */
using System.IO;
using System.Text;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.TextEditor
{
	public class TxtExportFilter : ExportFilter
	{
		public TxtExportFilter() : base(".txt", "Textdatei") { }

		public override void SaveDocument(DocumentBase document, string filename)
		{
			TextDocument txtDocument = document as TextDocument;
			// File.WriteAllText creates the file, or replaces any existing file at that path.
			File.WriteAllText(filename, txtDocument.Text, Encoding.Default);
		}
	}
}
