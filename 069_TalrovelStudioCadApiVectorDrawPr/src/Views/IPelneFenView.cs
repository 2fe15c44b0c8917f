/*
 * Contract for a view that holds a vdDocument, edits or closes documents, focuses the drawing, and
 * toggles read-only mode and command-line visibility.
 */
using Talrovel.Studio.Engine.DocumentModel;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views {
	public interface IPelneFenView {
		vdDocument vdDocument { get; }

		void Close();
		void EditDocument(DocumentBase doc);
		void FocusDrawing();
		bool ReadOnly { get; set; }
		bool IsCommandLineVisible { get; set; }
	}
}
