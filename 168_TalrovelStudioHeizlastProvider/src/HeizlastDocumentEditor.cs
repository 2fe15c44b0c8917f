/*
 * Edits a heat-load document: it keeps the document, opens it first if it is not open, and then
 * calls Focus on its HH, which needs the document to be a HeizlastDocument.
 */
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.HeizlastProvider;

namespace Talrovel.Studio.HeizlastProvider
{
   public class HeizlastDocumentEditor : IDocumentEditor
   {
      private IDocument _document;
      public IDocument Document
      {
         get { return _document; }
      }

      public HeizlastDocument HeizlastDocument
      {
         get
         {
            return _document as HeizlastDocument;
         }
      }

      public void EditDocument(DocumentBase doc)
      {
         _document = doc as HeizlastDocument;

         if (!doc.IsOpen)
            doc.Open();

         HeizlastDocument.HH.Focus();
      }
   }
}
