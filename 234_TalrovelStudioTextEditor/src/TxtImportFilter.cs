/*
 * Loads a file's contents into a text document using the system default encoding.
 */
using System.IO;
using System.Text;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.TextEditor
{
	public class TxtImportFilter : ImportFilter
	{
		public TxtImportFilter() : base(".txt", "Textdatei") {}

		public override void LoadDocument(DocumentBase document, string filename)
		{
			TextDocument txtDocument = document as TextDocument;
			
			txtDocument.Text = File.ReadAllText(filename, Encoding.Default);
			// Setting Text flags the document as modified, so the flag is cleared here and a
			// freshly loaded file does not count as unsaved.
			txtDocument.Modified = false;
		}
	}
}
