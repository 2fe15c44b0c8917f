// Stand-in for Telerik UI for WPF: the value range of a numeric chart axis with its change event, and
// the chart annotations placed at data coordinates. They draw nothing of their own.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Telerik.Charting
{
    /// <summary>A range from Minimum to Maximum.</summary>
    public struct ValueRange<T>
    {
        public ValueRange(T minimum, T maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public T Minimum { get; set; }

        public T Maximum { get; set; }
    }

    public class NumericalRangeChangedEventArgs : EventArgs
    {
        public NumericalRangeChangedEventArgs(ValueRange<double> newRange, ValueRange<double> previousRange)
        {
            NewRange = newRange;
            PreviousRange = previousRange;
        }

        public ValueRange<double> NewRange { get; }

        public ValueRange<double> PreviousRange { get; }
    }
}

namespace Telerik.Windows.Controls.ChartView
{
    public abstract class CartesianChartAnnotation : Control
    {
    }

    /// <summary>Any content shown at the data point HorizontalValue/VerticalValue.</summary>
    [ContentProperty(nameof(Content))]
    public class CartesianCustomAnnotation : CartesianChartAnnotation
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            nameof(Content), typeof(object), typeof(CartesianCustomAnnotation), new PropertyMetadata(null));

        public static readonly DependencyProperty HorizontalValueProperty = DependencyProperty.Register(
            nameof(HorizontalValue), typeof(object), typeof(CartesianCustomAnnotation), new PropertyMetadata(null));

        public static readonly DependencyProperty VerticalValueProperty = DependencyProperty.Register(
            nameof(VerticalValue), typeof(object), typeof(CartesianCustomAnnotation), new PropertyMetadata(null));

        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public object HorizontalValue
        {
            get => GetValue(HorizontalValueProperty);
            set => SetValue(HorizontalValueProperty, value);
        }

        public object VerticalValue
        {
            get => GetValue(VerticalValueProperty);
            set => SetValue(VerticalValueProperty, value);
        }
    }
}
