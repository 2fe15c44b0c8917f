/*
 * Restores the Studio layers of the drawing through the LogicalLayers singleton. It then stores
 * the resulting layer state with the document and regenerates it. Because of this order, the
 * stored state is the one after the restore. A final message asks the user to save and reopen the
 * drawing before going on.
 */
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.CadApi.Repositories;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;
namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Stellt die Studio-Layer der Zeichnung wieder her und speichert den aktuellen Layerzustand.
    /// </summary>
    [CommandRegistration("RestoreStudioLayers", Hidden = true)]
    public class RestoreStudioLayers : CadEntityCommand
    {
        private readonly IMessageBox _messageBox;

        public RestoreStudioLayers(IMessageBox messageBox)
        {
            _messageBox = messageBox;
        }

        public override void ExecuteNonInteractive()
        {
            LogicalLayers.Instance.RestoreStudioLayers(CadDocument.Drawing.Layers);
            CadDocument.Drawing.Layers.StoreCurrentLayerState(CadDocument);
            CadDocument.Regenerate();

            _messageBox.Show("Bitte vor der weiteren Berarbeitung abspeichern und erneut öffnen!");
        }
    }
}
