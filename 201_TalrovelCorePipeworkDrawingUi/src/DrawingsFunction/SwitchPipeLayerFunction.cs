/*
 * Moves the visible pipe layer one step forward each time it runs. If more than one pipe layer is
 * visible, it narrows the view to the first pipe layer. Otherwise it steps from the selected layer
 * to the next one, and after the last it shows all pipe layers again. The chosen layer reaches the
 * caller through the setActiveLayer callback, and every path ends with Regen. Non-pipe layers keep
 * their visibility.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class SwitchPipeLayerFunction : DrawingFunction
{
    private readonly LogicalLayer[] _availableLayers;
    private readonly LogicalLayer _selectedLayer;
    private readonly Action<LogicalLayer> _setActiveLayer;


    public SwitchPipeLayerFunction(ICadEditor cadEditor, LogicalLayer[] availableLayers, LogicalLayer selectedLayer, Action<LogicalLayer> setActiveLayer) : base(cadEditor)
    {
        _availableLayers = availableLayers;
        _selectedLayer = selectedLayer;
        _setActiveLayer = setActiveLayer;
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        // Example with pipe layers A, B and C. With all three visible, the result is A alone. With
        // only B visible and B selected, the result is C. With C selected, GetNextLayer returns
        // null, so all three are shown again with A active.
        var nextLayer = GetVisiblePipeLayers().Count() > 1 ? GetAllPipeLayers().First() : GetNextLayer();
        if(nextLayer == null)
        {
            SetAllLayersVisible();
            var firstLayer = GetAllPipeLayers().FirstOrDefault();
            if(firstLayer != null)
                _setActiveLayer(firstLayer);
            CadEditor.Regen();
            return DrawingFunctionReturnValue.Success;
        }

        _setActiveLayer(nextLayer);
        SetLayerVisible(nextLayer.CadLayerID, true);
        Drawing.Layers.ActiveLayer = Drawing.Layers[nextLayer.CadLayerID];
        SetAllButNextLayersInvisible(nextLayer);
        CadEditor.Regen();
        return DrawingFunctionReturnValue.Success;
    }


    private IEnumerable<LogicalLayer> GetAllPipeLayers()
    {
        return _availableLayers.Where(l => l.IsPipeLayer);
    }

    private LogicalLayer GetNextLayer()
    {
        var selectedLayer = _selectedLayer;
        var layers = GetAllPipeLayers().ToArray();

        if(!layers.Any())
            return null;
        // The last pipe layer has no successor, so this null sends the caller into the show-all
        // branch. A selected layer that is not in the list also ends in null after the loop.
        if(selectedLayer == layers.Last())
            return null;

        var index = 0;
        foreach(var layer in layers)
        {
            if(layer.Equals(selectedLayer))
                return layers.ElementAt(index+1);
            index++;
        }

        return null;
    }

    private IEnumerable<LogicalLayer> GetVisiblePipeLayers()
    {
        return _availableLayers.Where(l => l.IsPipeLayer && Drawing.Layers[l.CadLayerID].IsVisible);
    }

    private void SetAllButNextLayersInvisible(LogicalLayer nextLayer)
    {
        // The next layer is left out here, so it stays visible after being switched on above.
        var layersToChange = _availableLayers.Where(l => l.IsPipeLayer && !l.Equals(nextLayer));
        foreach(var layer in layersToChange)
        {
            SetLayerVisible(layer.CadLayerID, false);
        }
    }

    private void SetAllLayersVisible()
    {
        foreach(var layer in GetAllPipeLayers())
        {
            SetLayerVisible(layer.CadLayerID, true);
        }
    }

    private void SetLayerVisible(string cadId, bool isVisible)
    {
        Drawing.Layers[cadId].IsVisible = isVisible;
    }
}
