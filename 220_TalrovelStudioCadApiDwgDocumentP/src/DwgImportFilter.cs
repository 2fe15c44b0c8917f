/*
 * Loading a DWG here only handles auto-recovery. When a .vdml.bak backup newer than the drawing
 * exists, the user is asked whether to restore it; on Yes the backup is converted into a DWG .bak
 * file and DocumentRecovery restores the related files, otherwise the recovery files are deleted.
 */
using System;
using System.IO;
using VectorDraw.Professional.Components;
using Talrovel.Common.Graphics;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DocumentModel.Persistence;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgImportFilter : ImportFilter
  {
    public DwgImportFilter()
      : base(".dwg", "Zeichnung")
    {
      LazyLoadedImage = new LazyLoadedImage(this, "Images/drawing_16.png");
    }

    public DwgImportFilter(string fileExtension, string fileDescription)
      : base(fileExtension, fileDescription)
    {
    }

    public override void LoadDocument(DocumentBase document, string filename)
    {
      RecoverDocument(document);
    }


    private void RecoverDocument(DocumentBase document)
    {
      var recoveryFileName = document.FileName + ".vdml.bak";
      // File.GetLastWriteTime does not throw for a missing file; the existence check below
      // decides.
      var recoveryFileTime = File.GetLastWriteTime(recoveryFileName);

      var recovery = new DocumentRecovery(document.FileName);

      // Recovery is offered only when the backup exists and is strictly newer than the drawing, so
      // equal timestamps count as not newer.
      if (!File.Exists(recoveryFileName) || recoveryFileTime.CompareTo(File.GetLastWriteTime(document.FileName)) <= 0)
      {
        recovery.DeleteRecoveryFiles();
        return;
      }

      // No is the preselected answer.
      var result = StudioDialogs.ShowMessageBox(string.Format("Von dem Dokument '{0}' existiert eine aktuellere, automatisch erstellte Sicherungskopie (Stand {1:g}). Möchten Sie das Dokument aus der Sicherungskopie wiederherstellen?",
        Path.GetFileName(document.FileName), recoveryFileTime), "Automatische Wiederherstellung", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.No);

      switch (result)
      {
        case TalrovelMessageBoxResult.Yes:
          // Use recovery with dwg-file

          ErzeugeDwgSicherungAusVdmlSicherung(recoveryFileName, document.FileName);
          // The DWG .bak is written before DocumentRecovery restores the related files.
          recovery.RecoverDocumentWithAllRelatedFiles();
          var dwgDocument = document as DwgDocument;
          if (dwgDocument != null)
            dwgDocument.IsRecoveredDocument = true;
          break;

        case TalrovelMessageBoxResult.No:
          recovery.DeleteRecoveryFiles();
          break;

        case TalrovelMessageBoxResult.Cancel:
          return;
      }
    }


    private void ErzeugeDwgSicherungAusVdmlSicherung(string recoveryFileName, string documentFileName)
    {
      // Trims trailing '.', 'b', 'a' and 'k' characters, e.g. Plan.dwg.vdml.bak becomes
      // Plan.dwg.vdml; the copy is opened in VectorDraw, deleted again, and the drawing is saved
      // at version DXF2007 as a temporary DWG that is copied to the document's .bak, with a failed
      // save throwing.
      var vdfPath = recoveryFileName.TrimEnd(".bak".ToCharArray());

      File.Copy(recoveryFileName, vdfPath, true);

      var doc = new vdDocumentComponent();
      doc.Document.Open(vdfPath);

      File.Delete(vdfPath);

      doc.Document.Version = "DXF2007";

      var tmpDwgFile = Path.GetTempFileName() + ".dwg";

      if (!vdxFcnv.ConversionUtilities.SaveDwg(doc.Document, tmpDwgFile))
      {
        throw new InvalidOperationException("Datei konnte nicht wiederhergestellt werden.");
      }
      var dwgPath = documentFileName + ".bak";
      File.Copy(tmpDwgFile, dwgPath, true);
      File.Delete(tmpDwgFile);


    }
  }
}
