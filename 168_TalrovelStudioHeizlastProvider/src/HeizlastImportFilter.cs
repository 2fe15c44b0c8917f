/*
 * Loading a .wh4 starts the external heat-load program for the document through StarteHc; the
 * given file name is not passed on.
 */
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.HeizlastProvider
{
   public class HeizlastImportFilter : ImportFilter
   {
      public HeizlastImportFilter() : base(".wh4", "Heizlast/Heizfläche") 
      {
      }

      public override void LoadDocument(DocumentBase document, string fileName)
      {
         var hd = document as HeizlastDocument;

         hd.StarteHc();
      }
   }
}
