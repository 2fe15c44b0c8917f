// Stand-in for Telerik UI for WPF (the chart controls RadCartesianChart and RadPieChart, their axes,
// series and trackball): plain WPF controls that keep the chart's axes, series and behaviors and map
// between pixel and data coordinates linearly over the axis ranges. They draw nothing of their own.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Telerik.Charting
{
    /// <summary>A pair of values, the first on the horizontal axis, the second on the vertical one.</summary>
    public class DataTuple
    {
        public DataTuple(object firstValue, object secondValue)
        {
            FirstValue = firstValue;
            SecondValue = secondValue;
        }

        public object FirstValue { get; }

        public object SecondValue { get; }
    }

    public abstract class DataPoint
    {
        public object Label { get; set; }

        public bool IsSelected { get; set; }
    }

    public class ScatterDataPoint : DataPoint
    {
        public double XValue { get; set; }

        public double? YValue { get; set; }
    }
}

namespace Telerik.Windows.Controls.ChartView
{
    public class ChartPalette
    {
        public Collection<PaletteEntry> GlobalEntries { get; } = new Collection<PaletteEntry>();
    }

    public class PaletteEntry
    {
        public System.Windows.Media.Brush Fill { get; set; }
    }

    public abstract class CartesianAxis : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(object), typeof(CartesianAxis), new PropertyMetadata(null));

        public object Title
        {
            get => GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
    }

    /// <summary>A numeric axis over the range Minimum to Maximum.</summary>
    public class LinearAxis : CartesianAxis
    {
        public double Minimum { get; set; }

        public double Maximum { get; set; } = 1;

        /// <summary>Raised by <see cref="SetActualRange"/> when the shown range changes.</summary>
        public event EventHandler<NumericalRangeChangedEventArgs> ActualRangeChanged;

        /// <summary>Sets the shown range and tells the listeners of ActualRangeChanged.</summary>
        public void SetActualRange(double minimum, double maximum)
        {
            var previous = new ValueRange<double>(Minimum, Maximum);
            Minimum = minimum;
            Maximum = maximum;
            ActualRangeChanged?.Invoke(this, new NumericalRangeChangedEventArgs(new ValueRange<double>(minimum, maximum), previous));
        }

        /// <summary>Chooses the template of each axis label.</summary>
        public DataTemplateSelector LabelTemplateSelector { get; set; }

        /// <summary>The distance between two labelled ticks; 0 lets the axis choose.</summary>
        public double MajorStep { get; set; }
    }

    public abstract class CartesianSeries : Control
    {
        public CartesianAxis HorizontalAxis { get; set; }
    }

    public class ScatterLineSeries : CartesianSeries
    {
    }

    public class ScatterAreaSeries : CartesianSeries
    {
    }

    public abstract class ChartBehavior
    {
        internal abstract void OnMouseMove(RadCartesianChart chart, MouseEventArgs e);
    }

    public class DataPointInfo
    {
        public DataPoint DataPoint { get; internal set; }
    }

    public class ChartDataContext
    {
        public DataPointInfo ClosestDataPoint { get; internal set; }
    }

    public class TrackBallInfoEventArgs : EventArgs
    {
        public TrackBallInfoEventArgs(ChartDataContext context)
        {
            Context = context;
        }

        public ChartDataContext Context { get; }
    }

    /// <summary>
    /// Reports the point under the mouse as the chart's track info; the series of this stand-in hold
    /// no data points, so the closest data point stays empty.
    /// </summary>
    public class ChartTrackBallBehavior : ChartBehavior
    {
        public event EventHandler<TrackBallInfoEventArgs> TrackInfoUpdated;

        internal override void OnMouseMove(RadCartesianChart chart, MouseEventArgs e)
        {
            TrackInfoUpdated?.Invoke(this, new TrackBallInfoEventArgs(new ChartDataContext()));
        }
    }
}

namespace Telerik.Windows.Controls
{
    [ContentProperty(nameof(Series))]
    public class RadCartesianChart : Control
    {
        public static readonly DependencyProperty HorizontalAxisProperty = DependencyProperty.Register(
            nameof(HorizontalAxis), typeof(CartesianAxis), typeof(RadCartesianChart), new PropertyMetadata(null));

        public static readonly DependencyProperty VerticalAxisProperty = DependencyProperty.Register(
            nameof(VerticalAxis), typeof(CartesianAxis), typeof(RadCartesianChart), new PropertyMetadata(null));

        public event EventHandler UIUpdated;

        public CartesianAxis HorizontalAxis
        {
            get => (CartesianAxis)GetValue(HorizontalAxisProperty);
            set => SetValue(HorizontalAxisProperty, value);
        }

        public CartesianAxis VerticalAxis
        {
            get => (CartesianAxis)GetValue(VerticalAxisProperty);
            set => SetValue(VerticalAxisProperty, value);
        }

        public Collection<CartesianSeries> Series { get; } = new Collection<CartesianSeries>();

        public Collection<ChartBehavior> Behaviors { get; } = new Collection<ChartBehavior>();

        public Collection<CartesianChartAnnotation> Annotations { get; } = new Collection<CartesianChartAnnotation>();

        /// <summary>The data values of the axes at the pixel point of the chart.</summary>
        public DataTuple ConvertPointToData(Point point)
        {
            var (xMin, xMax) = Range(HorizontalAxis);
            var (yMin, yMax) = Range(VerticalAxis);
            return new DataTuple(
                ActualWidth > 0 ? xMin + point.X / ActualWidth * (xMax - xMin) : xMin,
                ActualHeight > 0 ? yMax - point.Y / ActualHeight * (yMax - yMin) : yMin);
        }

        /// <summary>The pixel point of the chart at the data values of the axes.</summary>
        public Point ConvertDataToPoint(DataTuple data)
        {
            var (xMin, xMax) = Range(HorizontalAxis);
            var (yMin, yMax) = Range(VerticalAxis);
            var x = Convert.ToDouble(data.FirstValue);
            var y = Convert.ToDouble(data.SecondValue);
            return new Point(
                xMax > xMin ? (x - xMin) / (xMax - xMin) * ActualWidth : 0,
                yMax > yMin ? (yMax - y) / (yMax - yMin) * ActualHeight : 0);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            UIUpdated?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            foreach (var behavior in Behaviors)
            {
                behavior.OnMouseMove(this, e);
            }
        }

        private static (double, double) Range(CartesianAxis axis) =>
            axis is LinearAxis linear ? (linear.Minimum, linear.Maximum) : (0d, 1d);
    }

    public class RadPieChart : Control
    {
    }
}
