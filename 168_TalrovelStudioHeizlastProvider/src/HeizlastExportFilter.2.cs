/*
 * Saves a heat-load document by flushing the data held in its HH to its own database file and
 * copying that file's ".dh5" to the target name.
 */
namespace Talrovel.Studio.HeizlastProvider
{
    using Talrovel.Interface;
    using Talrovel.Interface.DHCI;
    using Talrovel.Services;
    using Talrovel.Studio.Engine.CoreModel;
    using Talrovel.Studio.Engine.DocumentModel;
    using Talrovel.Studio.Engine.ProjectModel;
    using Talrovel.Studio.Engine.ViewModel.ALView;
    using Talrovel.Studio.Heizlast.Dhci;
    using Talrovel.Studio.Heizlast.Projekt;
    using System.IO;

    /// <summary>
    /// Stellt den Heizlast-Exportfilter dar.
    /// </summary>
    public class HeizlastExportFilter : ExportFilter
    {
        /// <summary>
        /// Speichert die Datei.
        /// </summary>
        /// <param name="document">Das zu speichernde Dokument.</param>
        /// <param name="fileName">Der Dateiname.</param>
        public override void SaveDocument(DocumentBase document, string fileName)
        {
            var heizlastDocument = document as HeizlastDocument;
            var provider = heizlastDocument != null ? heizlastDocument.HeizflaechenProvider : null;

            // Returns without saving when the document is not a HeizlastDocument; a
            // HeizlastDocument whose HH is null also returns below.
            if (heizlastDocument == null && provider == null)
                return;

            var hh = heizlastDocument.HH;

            if (hh == null)
                return;

            // The steps run in this order: ForceAdjustZRoom, BackupDB on the current file,
            // commit_save and SakMiniSave, then closing the access and TblDh5Preisvar tables, all
            // before the copy.
            hh.ForceAdjustZRoom();

            var dhciFilename = hh.Filename;

            TalrovelBase.BackupDB(dhciFilename);

            hh.Exec("(commit_save)");
            hh.SakMiniSave();

            hh.GetTable("access").Close();
            hh.GetTable("TblDh5Preisvar").Close();

            // ".dh5" is appended to both names and an existing target is overwritten, e.g.
            // fileName "Haus" writes "Haus.dh5".
            File.Copy(dhciFilename + ".dh5", fileName + ".dh5", true);
        }
    }
}
