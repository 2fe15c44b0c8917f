/*
 * A user control that lists logical layers and tracks which one is selected. Setting
 * AvailableLayers rebuilds LayerList with one row view model per layer. SelectLayerCommand writes
 * the chosen layer to SelectedLayer. The change callback on SelectedLayer then raises
 * SelectedLayerChanged, and the rows listen to it to refresh their selection state. SelectedLayer
 * binds two-way by default, so a choice made in the list flows back to the bound source.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Ui.Wpf.Commands;


namespace Talrovel.Core.Pipework.Drawing.Ui;

public partial class LogicalLayerSelector : UserControl
{
    /// <summary>
    /// The default is an empty array rather than null, so the getter does not return null unless
    /// null is set explicitly.
    /// </summary>
    public static readonly DependencyProperty AvailableLayersProperty = DependencyProperty.Register(
        nameof(AvailableLayers), typeof(IEnumerable<LogicalLayer>), typeof(LogicalLayerSelector), new FrameworkPropertyMetadata(Array.Empty<LogicalLayer>(), OnAvailableLayersChanged));

    /// <summary>
    /// Two-way by default, so a binding on SelectedLayer updates its source when SelectLayerCommand
    /// runs.
    /// </summary>
    public static readonly DependencyProperty SelectedLayerProperty = DependencyProperty.Register(
        nameof(SelectedLayer), typeof(LogicalLayer), typeof(LogicalLayerSelector), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedLayerChanged));

    public LogicalLayerSelector()
    {
        InitializeComponent();
        // Created after InitializeComponent; the property has only a getter, so this command
        // instance lasts for the control's lifetime.
        SelectLayerCommand = new DelegateCommand<LogicalLayer>(SelectLayer);
    }

    public event EventHandler SelectedLayerChanged;

    public IEnumerable<LogicalLayer> AvailableLayers
    {
        get => (IEnumerable<LogicalLayer>)GetValue(AvailableLayersProperty);
        set => SetValue(AvailableLayersProperty, value);
    }

    public LogicalLayer SelectedLayer
    {
        get => (LogicalLayer)GetValue(SelectedLayerProperty);
        set => SetValue(SelectedLayerProperty, value);
    }

    public ICommand SelectLayerCommand { get; }

    protected static void OnAvailableLayersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var logicalLayerControl = (LogicalLayerSelector)d;
        // Clearing first drops the rows for the old layers. If the new value is null or not an
        // IEnumerable<LogicalLayer>, the list stays empty.
        logicalLayerControl.LayerList.Items.Clear();
        if (e.NewValue is IEnumerable<LogicalLayer> newItems)
        {
            foreach (var layer in newItems)
            {
                // Each row view model subscribes to SelectedLayerChanged on this control through a
                // weak reference, so rows dropped from the list can be collected.
                logicalLayerControl.LayerList.Items.Add(new LogicalLayerViewModel(layer, logicalLayerControl));
            }
        }
    }

    /// <summary>
    /// WPF calls this only when the value really changes, so selecting the already selected layer
    /// raises no event.
    /// </summary>
    protected static void OnSelectedLayerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((LogicalLayerSelector)d).OnSelctedLayerChanged();
    }

    protected void OnSelctedLayerChanged()
    {
        SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Command target; a null parameter clears the selection.
    /// </summary>
    private void SelectLayer(LogicalLayer layer)
    {
        SelectedLayer = layer;
    }
}
