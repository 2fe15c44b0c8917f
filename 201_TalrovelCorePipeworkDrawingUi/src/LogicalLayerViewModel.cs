/*
 * Row view model for one logical layer. IsSelected compares the layer with the selector's
 * SelectedLayer. Each SelectedLayerChanged raises PropertyChanged for IsSelected so bound rows
 * refresh.
 */
using System;
using System.ComponentModel;

using Talrovel.Core.EntityModel.Pipework.Layermodel;


namespace Talrovel.Core.Pipework.Drawing.Ui;

internal class LogicalLayerViewModel : INotifyPropertyChanged
{
    public LogicalLayerViewModel(LogicalLayer logicalLayer, LogicalLayerSelector logicalLayerSelector)
    {
        LogicalLayer = logicalLayer;
        LogicalLayerSelector = logicalLayerSelector;
        // The selector's event holds only this weak reference, so it does not keep the row alive.
        // Once the row is collected, the next event removes the handler.
        var weakThis = new WeakReference<LogicalLayerViewModel>(this);
        // Declared as null first so the lambda can refer to itself when it unsubscribes.
        EventHandler handler = null;
        handler = (sender, e) =>
        {
            if (weakThis.TryGetTarget(out var target))
                target.LogicalLayerSelector_SelectedLayerChanged(sender, e);
            else
                logicalLayerSelector.SelectedLayerChanged -= handler;
        };
        LogicalLayerSelector.SelectedLayerChanged += handler;
    }

    public LogicalLayer LogicalLayer { get; }

    public LogicalLayerSelector LogicalLayerSelector { get; }

    public bool IsSelected => LogicalLayerSelector.SelectedLayer == LogicalLayer;

    public event PropertyChangedEventHandler PropertyChanged;

    private void LogicalLayerSelector_SelectedLayerChanged(object sender, EventArgs e)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
    }
}
