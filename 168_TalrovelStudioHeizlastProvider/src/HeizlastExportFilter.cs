/*
 * Saves a heat-load document under a new name in two steps: first the object repository is saved
 * as a copy in its own folder, named after the new file with the repository's default extension;
 * then HH writes the .wh4 file itself.
 */
using System.IO;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.HeizlastProvider
{
   public class HeizlastExportFilter : ExportFilter
   {
      public HeizlastExportFilter() : base(".wh4", "Heizlast/Heizfläche")
      {
      }

        public override void SaveDocument(DocumentBase document, string fileName)
        {
            var heizlastDocument = document as HeizlastDocument;
            // E.g. Neu.wh4, with repository folder R and extension E, gives R\Neu plus E.
            var wh4Path = Path.Combine(heizlastDocument.ObjectRepository.FilePath, Path.GetFileNameWithoutExtension(fileName) + heizlastDocument.ObjectRepository.DefaultFileExtension);
            heizlastDocument.ObjectRepository.SaveRepositoryAs(wh4Path, true);
            // WH4-Datei unter neuem Namen speichern
            heizlastDocument.HH.SaveForHeizlastDocumentModus(fileName);
        }
    }
}
