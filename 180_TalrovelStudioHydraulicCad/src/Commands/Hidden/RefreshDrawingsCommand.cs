/*
 * Cleans up every DWG document of the active project in one batch. Each document is opened for
 * editing and its drawing type is guessed from its block names. Its symbol blocks are replaced by
 * a silent ReplaceAllBlocks sub-command, Studio layers are restored and stored, and its tables are
 * purged. The document is then saved and closed. A failure in one document is shown in a message
 * box and the loop goes on with the next document, so one bad file does not stop the batch.
 */
using System;
using System.Linq;
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.ProgressDlg;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.CadApi.Repositories;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Services;
using VectorDraw.Professional.vdObjects;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("RefreshDrawings", Hidden = true)]
    public class RefreshDrawingsCommand : Engine.CommandModel.StudioCommand
    {
        private readonly IProjectServices _projectServices;
        private readonly IMessageCollection _messageCollection;
        private readonly IMessageBox _messageBox;

        public RefreshDrawingsCommand(IProjectServices projectServices, IMessageCollection messageCollection, IMessageBox messageBox)
        {
            _projectServices = projectServices;
            _messageCollection = messageCollection;
            _messageBox = messageBox;
        }

        /// <summary>
        /// Counts block names that contain "plan" or "schema" in lower case, and a name with both
        /// counts for both. Plan wins only with a strictly higher count, so a tie gives Schematic,
        /// and so does a document with no such blocks. Example: blocks "Ventil_KWplan",
        /// "Pumpe_WWplan" and "Mischer_schema" give 2 to 1, so the result is Plan.
        /// </summary>
        private DrawingType GetProbableDrawingType(VectorDrawDocument doc)
        {
            var planCounter = 0;
            var schemaCounter = 0;
            foreach (var blk in ((CadDocument)doc).Blocks)
            {
                var blkName = blk.Name.ToLower();
                if (blkName.Contains("schema"))
                    schemaCounter++;
                if (blkName.Contains("plan"))
                    planCounter++;
            }
            return planCounter > schemaCounter ? DrawingType.Plan : DrawingType.Schematic;
        }

        public override void ExecuteNonInteractive()
        {
            // The predicate accepts every document, and OfType then keeps only the DWG documents.
            var dwgs = _projectServices.ActiveProject.GetAllDocumentsWhere(d=>true).OfType<DwgDocument>();
            using (var progress = new Progress("Bereinige Dokumente"))
            {
                foreach (var dwg in dwgs)
                {
                    // editing is true only between a successful Edit and a successful Close, so
                    // the catch block closes only a document that is still open for editing.
                    var editing = false;
                    try
                    {
                        progress.ProgressChanged(new ProgressEventArgs($"Bereinige '{dwg.FileNameWithoutPath}'"));
                        dwg.Edit();
                        editing = true;
                        var drawing = dwg.CadDocument.Drawing;
                        var cadDoc = (VectorDrawDocument) dwg.CadDocument;
                        var vdDoc = cadDoc.vdDocument;
                        // Overwrites any drawing type already stored in the document with the
                        // guess made from its block names.
                        dwg.CadDocument.DrawingInfo.DrawingType = GetProbableDrawingType(cadDoc);
                        _projectServices.ActiveProject.ActiveDocument = dwg;
                        var cmd = new ReplaceAllBlocks(_messageCollection)
                            {CadDocument = dwg.CadDocument, SilentMode = true};
                        // In silent mode, missing symbols and updated blocks are not added as
                        // warnings to the message collection.
                        cmd.ExecuteAsSubCommand(false);
                        LogicalLayers.Instance.RestoreStudioLayers(drawing.Layers);
                        drawing.Layers.StoreCurrentLayerState(dwg.CadDocument);
                        dwg.CadDocument.Regenerate();
                        // Purging comes after the block replacement and the regeneration, so table
                        // entries that nothing references any more after the replacement are
                        // dropped.
                        vdDoc.Layers.Purge();
                        vdDoc.Blocks.Purge();
                        vdDoc.DimStyles.Purge();
                        vdDoc.LineTypes.Purge();
                        vdDoc.TextStyles.Purge();
                        vdDoc.Images.Purge();
                        vdDoc.HatchPatterns.Purge();
                        vdDoc.CommandAction.Zoom("E", null, null);
                        dwg.Save();
                        dwg.Close(false);
                        editing = false;

                    }
                    catch (Exception exc)
                    {
                        _messageBox.Show($"Das Dokument '{dwg.FileName}' konnte nicht bereinigt werden. Es trat folgender Fehler auf: {exc.Message}", "Fehler", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error);
                        if (editing)
                        {
                            // An error while closing is swallowed, so the loop can continue with
                            // the next document.
                            try { dwg.Close(false); }
                            catch (Exception) { }
                        }
                    }
                }
            }
        }
    }
}
