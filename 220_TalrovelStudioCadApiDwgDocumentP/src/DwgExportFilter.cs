/*
 * Exports a DWG document by saving its CAD drawing to the target path and then its archive to the
 * target path plus ".archiv", keeping the previous archive as a .~bak copy.
 */
using System.IO;
using Talrovel.Common.Graphics;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgExportFilter : ExportFilter
  {
    public DwgExportFilter()
      : base(".dwg", "Zeichnung")
    {
    }

    public DwgExportFilter(string fileExtension, string fileDescription) : base(fileExtension, fileDescription)
    {
    }

    public override void SaveDocument(DocumentBase document, string fileName)
    {
      var dwgDocument = document as IDwgDocument;
      // Non-DWG documents are ignored, and a null CadDocument or Archive skips just that step.
      if (dwgDocument == null)
        return;

      dwgDocument.CadDocument?.SaveAs(fileName, true);

      var archiveFileName = fileName + ".archiv";
      UpateBackup(archiveFileName);
      dwgDocument.Archive?.Save(archiveFileName, true);
    }

    private static string BackupExtension => ".~bak";

    private static void UpateBackup(string fileName)
    {
      // Any older backup is deleted first so the move cannot collide, e.g. Plan.dwg.archiv moves
      // to Plan.dwg.archiv.~bak; nothing moves if no archive exists yet.
      var backupFilename = fileName + BackupExtension;
      if (File.Exists(backupFilename))
        File.Delete(backupFilename);

      if (File.Exists(fileName))
        File.Move(fileName, backupFilename);
    }
  }
}
