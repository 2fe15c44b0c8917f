/*
 * Restores the standard layer set into the drawing's layer table, regenerates the view and shows a
 * warning asking the user to save and reopen the drawing before further work.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class RestoreStudioLayersFunction : DrawingFunction
{
    public RestoreStudioLayersFunction(ICadEditor cadEditor) : base(cadEditor)
    {
    }

    /// <inheritdoc />
    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        LogicalLayers.Instance.RestoreStudioLayers(Drawing.Layers);

        CadEditor.Regen();

        // The message box appears only after the regeneration, its answer is ignored, and the
        // function always returns Success.
        MessageBox mb = new MessageBox();
        mb.Show("Bitte vor der weiteren Berarbeitung abspeichern und erneut öffnen!", "Achtung", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.Cancel);

        return DrawingFunctionReturnValue.Success;
    }
}
