/*
 * Holds the PieItem values for a pie chart in a dependency property that binds one-way by default.
 * Setting the property runs no code of its own in this class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Charting;
using Telerik.Windows.Controls;

namespace Talrovel.Lorrivan.Simulation.Ui.Views;

/// <summary>
/// Interaktionslogik für PieChartControl.xaml
/// </summary>
public partial class PieChartControl : UserControl
{
    /// <summary>
    /// There is no change callback and the default is null, so an empty or unset chart needs no
    /// handling here.
    /// </summary>
    public static readonly DependencyProperty PieChartControlItemsProperty = DependencyProperty.Register(nameof(PieChartControlItems), typeof(IEnumerable<PieItem>), typeof(PieChartControl),
        new FrameworkPropertyMetadata() { DefaultValue = null, BindsTwoWayByDefault = false });
        
    public PieChartControl()
    {
        InitializeComponent();
    }

    public IEnumerable<PieItem> PieChartControlItems
    {
        get => (IEnumerable<PieItem>)GetValue(PieChartControlItemsProperty);
        set => SetValue(PieChartControlItemsProperty, value);
    }
}
