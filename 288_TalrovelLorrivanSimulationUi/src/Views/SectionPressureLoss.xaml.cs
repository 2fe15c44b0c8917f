/*
 * Plots the pressure loss of one network section against volume flow using OxyPlot. Whenever
 * NetworkSection changes, Refresh builds a new PlotModel with fixed axes and a single curve
 * sampled over both flow directions, then assigns it to PlotModel. The PlotModel setter raises a
 * notification for all properties, which also updates ShowControlContent because it depends on the
 * plot model.
 */
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Network;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using FlowDirection = Talrovel.Lorrivan.Simulation.Contract.Network.FlowDirection;

namespace Talrovel.Lorrivan.Simulation.Ui.Views;

/// <summary>
/// Interaktionslogik für SectionPressureLoss.xaml
/// </summary>
public partial class SectionPressureLoss : UserControl, INotifyPropertyChanged
{
    private PlotModel? _plotModel;

    public static readonly DependencyProperty NetworkSectionProperty = DependencyProperty.Register(nameof(NetworkSection), typeof(NetworkSection), typeof(SectionPressureLoss),
        new FrameworkPropertyMetadata()
        {
            DefaultValue = null,
            BindsTwoWayByDefault = false,
            PropertyChangedCallback = OnNetworkSectionChanged
        });
    
    public SectionPressureLoss()
    {
        InitializeComponent();
    }
    
    public NetworkSection NetworkSection
    {
        get => (NetworkSection)GetValue(NetworkSectionProperty);
        set => SetValue(NetworkSectionProperty, value);
    }

    private static void OnNetworkSectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var curveControl = (SectionPressureLoss)d;
        // A null value passes through as null, and Refresh then produces axes without a curve.
        var networkSection = (NetworkSection)e.NewValue;
        curveControl.Refresh(networkSection);
    }

    public PlotModel? PlotModel
    {
        get => _plotModel;
        set
        {
            if (Equals(value, _plotModel)) return;
            _plotModel = value;
            // An empty property name tells WPF that every property changed, so ShowControlContent
            // is refreshed along with PlotModel.
            OnPropertyChanged(string.Empty);
        }
    }

    /// <summary>
    /// Stays null until the first change of NetworkSection. After that, Refresh always assigns a
    /// model, so it stays true.
    /// </summary>
    public bool ShowControlContent => _plotModel != null;

    private void Refresh(NetworkSection? networkSection)
    {
        var plotModel = new PlotModel
        {
            Title = "",
            TitleFontSize = 12,
            Background = OxyColors.Transparent,
            PlotAreaBackground = OxyColors.Transparent,
            Culture = CultureInfo.CurrentUICulture
        };

        var xAxis = new LinearAxis
        {
            Position = AxisPosition.Bottom,
            Title = "Volumenstrom (l/h)", 
            MajorGridlineStyle = LineStyle.Solid,
            MinorGridlineStyle = LineStyle.Dot
        };
        var yAxis = new LinearAxis
        {
            Position = AxisPosition.Left, 
            Title = "Druckverlust (hPa)", 
            MajorGridlineStyle = LineStyle.Solid,
            MinorGridlineStyle = LineStyle.Dot
        };
        plotModel.Axes.Add(xAxis);
        plotModel.Axes.Add(yAxis);

        if (networkSection != null)
        {
            OxyColor color = OxyColors.Black;

            var series = new LineSeries()
            {
                Title =  string.Format(Properties.Resources.TemperatureCurveControl_Teilstrecke, networkSection.Id),
                StrokeThickness = 2,
                MarkerType = MarkerType.None,
                Color = color,
            };

            // Samples from -10000 to 9980 l/h in steps of 20 l/h, which gives 1000 points. The
            // upper bound itself is excluded.
            for (Volumenstrom volumenstrom = Volumenstrom.FromLtrProH(-10000);
                 volumenstrom < Volumenstrom.FromLtrProH(10000);
                 volumenstrom += Volumenstrom.FromLtrProH(20))
            {
                DataPoint dataPoint;
                // Negative flows are evaluated with the Backward direction. Zero and
                // positive flows go to the other branch.
                if (volumenstrom < Volumenstrom.Zero)
                {
                    // Both tee situations are DurchgangStromtrennung (passage), and the pressures and temperature are all
                    // passed as zero, so the curve shows only the section's loss against flow
                    // under these fixed inputs.
                    dataPoint = new DataPoint(volumenstrom.InLtrProH,
                        networkSection.GetPressureLoss(Talrovel.Lorrivan.Simulation.Contract.Network.FlowDirection.Backward,volumenstrom, TeeFlowSituation.DurchgangStromtrennung, TeeFlowSituation.DurchgangStromtrennung, Druck.Zero, Druck.Zero, Temperatur.Zero).InHPa);
                }
                else
                {
                    dataPoint = new DataPoint(volumenstrom.InLtrProH,
                        networkSection.GetPressureLoss(Talrovel.Lorrivan.Simulation.Contract.Network.FlowDirection.Forward,volumenstrom, TeeFlowSituation.DurchgangStromtrennung, TeeFlowSituation.DurchgangStromtrennung, Druck.Zero, Druck.Zero, Temperatur.Zero).InHPa);
                }

                series.Points.Add(dataPoint);
            }

            plotModel.Series.Add(series);
        }

        // A new model is assigned on every refresh, so the setter always notifies.
        PlotModel = plotModel;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
