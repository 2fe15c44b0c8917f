/*
 * Opens the layer tree dialog modally and, once it closes, reactivates the layer that was active
 * before it opened.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class ShowLayerTreeFunction : DrawingFunction
{
    private ICadLayer? _activeLayer;

    public ShowLayerTreeFunction(ICadEditor cadEditor) : base(cadEditor)
    {
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        _activeLayer = Drawing.Layers.ActiveLayer;
        LayerTreeDialog dialog = new LayerTreeDialog(Drawing);
        dialog.ShowDialog();

        // The earlier active layer is looked up again by its id and made active only if it is
        // still visible after the dialog closes. Otherwise the active layer stays whatever it is
        // after the dialog.
        if (_activeLayer.IsVisible)
        {
            // AktiverLayer wurderrestauriert
            Drawing.Layers.ActiveLayer = Drawing.Layers[_activeLayer.LayerId]!;
        }

        return DrawingFunctionReturnValue.Success;
    }
}
