/*
 * Draws pump performance curves with up to two vertical flow-rate limit lines on them. A derived
 * control supplies the configured pump product, and the active curve is picked from the collection
 * by its pump level id. UpdateEinsatzbereichsGrenzlinien replaces each limit-line series on the
 * given chart. It then raises change notifications so that the bound positions, labels, tooltips
 * and visibility flags are read again. The two series fields remember what was last added, so that
 * the next update can remove it first.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Hydraulik.Hydraulicflow;
using Talrovel.Common.Services.Contracts.Produktdaten.Pumpenkennlinien;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData.Pumpen;
using Telerik.Charting;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Talrovel.Core.Produktdaten.Ui.Views;

#pragma warning disable CA1001
public class PumpenkennlinienBaseControl : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// Searched by AktivePumpenkennlinie. Whenever a physical pump is set, it must hold a curve
    /// whose Id equals the pump level id, or First throws.
    /// </summary>
    protected readonly ObservableCollection<Pumpenkennlinie> Pumpenkennlinien = new();
    private ScatterLineSeries? _volumenstrom1Series;
    private ScatterLineSeries? _volumenstrom2Series;
    /// <summary>
    /// Lifts the top of each limit line just above the curve's highest point: a maximum of 40 gives
    /// a top at 42.
    /// </summary>
    protected const double YFaktor = 1.05;

    /// <summary>
    /// The base getter always throws, so every derived control must override it before a limit-line
    /// update runs.
    /// </summary>
    [SuppressMessage("Design", "CA1065:Keine Ausnahmen in unerwarteten Ausführungspunkten auslösen", Justification = "Muss in abgeleiteter Klasse überschrieben werden!")]
    protected virtual EingestelltesPumpenProdukt EingestelltesPumpenProdukt => throw new NotImplementedException("Muss in abgeleiteter Klasse überschrieben werden!");

    protected Pumpenkennlinie? AktivePumpenkennlinie
    {
        get
        {
            if (EingestelltesPumpenProdukt.PhysicalPump == null)
            {
                return null;
            }

            // If several curves share the id, the first in collection order wins. If none matches,
            // an InvalidOperationException is thrown.
            return Pumpenkennlinien.Where(k => k.Id == EingestelltesPumpenProdukt.PumpLevelId).Select(p => p).First();
        }
    }

    public PumpenkennlinienViewModel? ViewModel => DataContext as PumpenkennlinienViewModel;

    /// <summary>
    /// Converted through the view model's VolumenstromFunc. It is 0 when either the value or the
    /// view model is missing.
    /// </summary>
    public double XPositionVolumenstrom1 => CvtVolumenstromToDouble(ViewModel?.Volumenstrom1);
    public string? Volumenstrom1Label => ViewModel?.Volumenstrom1Label;

    /// <summary>
    /// The value is shown with two decimals followed by the X-axis unit. Without a view model the
    /// tooltip is an empty string.
    /// </summary>
    public string? Volumenstrom1Tooltip => ViewModel == null ? "" : $"{Volumenstrom1Label}: {XPositionVolumenstrom1:F2} {ViewModel.DataPointToolTipUnitXAxis}";

    public double XPositionVolumenstrom2 => CvtVolumenstromToDouble(ViewModel?.Volumenstrom2);
    public string? Volumenstrom2Label => ViewModel?.Volumenstrom2Label;

    public string? Volumenstrom2Tooltip => ViewModel == null ? "" : $"{Volumenstrom2Label}: {XPositionVolumenstrom2:F2} {ViewModel.DataPointToolTipUnitXAxis}";

    /// <summary>
    /// The markers sit on the X axis.
    /// </summary>
    public double YPositionVolumenstrom => 0;

    public bool IsVolumenstrom1Visible => ViewModel?.Volumenstrom1 != null;
    public bool IsVolumenstrom2Visible => ViewModel?.Volumenstrom2 != null;
    public bool IsDruckVerlustVisible => ViewModel?.DruckVerlust != null;
    /// <summary>
    /// Both flags fall back to visible when no DataContext view model is set.
    /// </summary>
    public bool IsProduktbildVisible => ViewModel?.IsProduktbildVisible ?? true; 
    public bool IsChartHeaderVisible => ViewModel?.IsChartHeaderVisible ?? true; 

    private double CvtVolumenstromToDouble(Volumenstrom? volumenstrom)
    {
        if (volumenstrom == null || ViewModel == null)
        {
            return 0;
        }
        // The bound X position uses this conversion, while the drawn line in TryCreateGrenzlinie
        // uses InLtrProSek.
        return ViewModel.VolumenstromFunc(volumenstrom.Value);
    }

    protected void UpdateEinsatzbereichsGrenzlinien(RadCartesianChart pumpenkennlinienChart)
    {
        // Without a view model, nothing on the chart changes and no notification is raised.
        if (ViewModel == null)
        {
            return;
        }

        // Each line is rebuilt before its four properties are announced, so bindings read values
        // that match the series just drawn.
        UpdateGrenzlinie(ref _volumenstrom1Series, ViewModel.Volumenstrom1, ViewModel.Volumenstrom1Color, AktivePumpenkennlinie, pumpenkennlinienChart);
        OnPropertyChanged(nameof(XPositionVolumenstrom1));
        OnPropertyChanged(nameof(Volumenstrom1Label));
        OnPropertyChanged(nameof(Volumenstrom1Tooltip));
        OnPropertyChanged(nameof(IsVolumenstrom1Visible));

        UpdateGrenzlinie(ref _volumenstrom2Series, ViewModel.Volumenstrom2, ViewModel.Volumenstrom2Color, AktivePumpenkennlinie, pumpenkennlinienChart);
        OnPropertyChanged(nameof(XPositionVolumenstrom2));
        OnPropertyChanged(nameof(Volumenstrom2Label));
        OnPropertyChanged(nameof(Volumenstrom2Tooltip));
        OnPropertyChanged(nameof(IsVolumenstrom2Visible));
    }

    private static void UpdateGrenzlinie(ref ScatterLineSeries? volumenstromSeries, Volumenstrom? volumenstrom, Color color, Pumpenkennlinie? aktivePumpenkennlinie, RadCartesianChart pumpenkennlinienChart)
    {
        // Without an active curve, any existing series stays on the chart and stays in the field.
        if (aktivePumpenkennlinie == null)
        {
            return;
        }
        if (volumenstromSeries != null)
        {
            // The old series is removed before the field is overwritten; otherwise its reference
            // would be lost and the stale line would stay drawn.
            pumpenkennlinienChart.Series.Remove(volumenstromSeries);
        }
        // A null flow rate returns null here, so the line is only removed.
        volumenstromSeries = TryCreateGrenzlinie(aktivePumpenkennlinie, volumenstrom, color);
        if (volumenstromSeries != null)
        {
            pumpenkennlinienChart.Series.Add(volumenstromSeries);
        }
    }

    private static ScatterLineSeries? TryCreateGrenzlinie(Pumpenkennlinie aktivePumpenkennlinie, Volumenstrom? volumenstrom, Color color)
    {
        if (volumenstrom == null)
        {
            return null;
        }

        // Both points share one X value, so together they form a vertical line. For 2.5 l/s and a
        // curve maximum of 40, the line runs from (2.5, 42) to (2.5, 0). Max throws if the curve
        // has no data points.
        var datenpunktMitMaximalemDruck = new ScatterDataPoint
        {
            XValue = volumenstrom.Value.InLtrProSek,
            YValue = aktivePumpenkennlinie.Datenpunkte.Max(y => y.YValue) * YFaktor
        };
        var datenpunktAufDerX_Achse = new ScatterDataPoint
        {
            XValue = volumenstrom.Value.InLtrProSek,
            YValue = 0
        };

        return CreateScatterLineSeriesToDiagram(new List<ScatterDataPoint> { datenpunktMitMaximalemDruck, datenpunktAufDerX_Achse }, new SolidColorBrush(color), 1);
    }

    protected static ScatterLineSeries CreateScatterLineSeriesToDiagram(IEnumerable<ScatterDataPoint> dataPoints, Brush brush, double? thickness = null, DoubleCollection? dashArray = null)
    {
        // The bindings read the XValue and YValue properties by name from each item.
        var scatterLineSeries = new ScatterLineSeries
        {
            ItemsSource = dataPoints,
            Stroke = brush,
            XValueBinding = new PropertyNameDataPointBinding("XValue"),
            YValueBinding = new PropertyNameDataPointBinding("YValue")
        };
        // Dash pattern and thickness are set only when given; otherwise the series keeps its own
        // defaults.
        if (dashArray != null)
        {
            scatterLineSeries.DashArray = dashArray;
        }
        if (thickness != null)
        {
            scatterLineSeries.StrokeThickness = (double)thickness;
        }
        return scatterLineSeries;
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
#pragma warning restore CA1001
