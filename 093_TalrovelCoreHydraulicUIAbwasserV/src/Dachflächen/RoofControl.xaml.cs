/*
 * Draws a roof polygon scaled to fit the control. CalculateBounds recomputes the polygon's
 * bounding box whenever the polygon, either point array or the fascia distance changes. On every
 * layout pass ScalingFactor is set to the smaller of the height and width ratios. ScalingFactor
 * raises PropertyChanged with an empty name, so bindings re-read the stroke thickness, point sizes
 * and offsets derived from it. Bounds fall back to a 0 to 1 box when there is no polygon, and
 * PolyWidth and PolyHeight are at least 1, so the ratios stay finite.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Talrovel.Common.Services.Contracts.Annotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dachflächen
{
    /// <summary>
    /// Interaction logic for RoofControl.xaml
    /// </summary>
    public partial class RoofControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Cached bounds of the polygon; they change only through the private property setters, so
        /// each change raises PropertyChanged.
        /// </summary>
        private double _minX;
        private double _minY;
        private double _maxX;
        private double _maxY;
        private double _scalingFactor;

        public static DependencyProperty PolygonPointCollectionProperty = DependencyProperty.Register(
            nameof(PolygonPointCollection), typeof(PointCollection), typeof(RoofControl), new PropertyMetadata(null, OnPointCollectionChanged));
        
        /// <summary>
        /// Shares OnPointCollectionChanged with the polygon, but CalculateBounds reads only
        /// PolygonPointCollection, so these points never widen the bounds.
        /// </summary>
        public static DependencyProperty InsertionPointsProperty = DependencyProperty.Register(
            nameof(InsertionPoints), typeof(Point[]), typeof(RoofControl), new PropertyMetadata(null, OnPointCollectionChanged));
        
        public static DependencyProperty FailedInsertionPointsProperty = DependencyProperty.Register(
            nameof(FailedInsertionPoints), typeof(Point[]), typeof(RoofControl), new PropertyMetadata(null, OnPointCollectionChanged));

        /// <summary>
        /// Default 10, in the polygon's own units; it is the inset on each side of FasciaRectangle.
        /// </summary>
        public static DependencyProperty FasciaDistanceProperty = DependencyProperty.Register(
            nameof(FasciaDistance), typeof(double), typeof(RoofControl), new PropertyMetadata(10D, OnFasciaDistanceChanged));

        /// <summary>
        /// Starts with a 1 by 1 box at the origin, the same fallback CalculateBounds uses, so the
        /// derived sizes are valid before any points arrive.
        /// </summary>
        public RoofControl()
        {
            MinX = 0;
            MinY = 0;
            MaxX = 1;
            MaxY = 1;
            ScalingFactor = 1;
            InitializeComponent();
        }

        public PointCollection PolygonPointCollection
        {
            get => (PointCollection) GetValue(PolygonPointCollectionProperty);
            set => SetValue(PolygonPointCollectionProperty, value);
        }

        public Point[] InsertionPoints
        {
            get => (Point[]) GetValue(InsertionPointsProperty);
            set => SetValue(InsertionPointsProperty, value);
        }

        public Point[] FailedInsertionPoints
        {
            get => (Point[]) GetValue(FailedInsertionPointsProperty);
            set => SetValue(FailedInsertionPointsProperty, value);
        }

        private static void OnFasciaDistanceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RoofControl roofControl)
                roofControl.CalculateBounds();
        }

        public double FasciaDistance
        {
            get => (double) GetValue(FasciaDistanceProperty);
            set => SetValue(FasciaDistanceProperty, value);
        }

        public double MinX
        {
            get => _minX;
            private set
            {
                _minX = value;
                OnPropertyChanged();
            }
        }

        public double MinY
        {
            get => _minY;
            private set
            {
                _minY = value;
                OnPropertyChanged();
            }
        }

        public double MaxX
        {
            get => _maxX;
            private set
            {
                _maxX = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Maximum y-coordinate of the polygon's bounding rectangle.
        /// </summary>
        public double MaxY
        {
            get => _maxY;
            private set
            {
                _maxY = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Scales the control's contents.
        /// </summary>
        public double ScalingFactor
        {
            get => _scalingFactor;
            set
            {
                _scalingFactor = value;
                // An empty name tells WPF bindings that every property changed, since
                // StrokeThickness, the point widths and the centering offsets all derive from the
                // scale.
                OnPropertyChanged(string.Empty);
                OnPropertyChanged(nameof(OffsetX));
                OnPropertyChanged(nameof(OffsetY));
            }
        }

        /// <summary>
        /// Thickness of all pens and components of the control's contents.
        /// </summary>
        public double StrokeThickness => 1.0D / Math.Max(0.00001, ScalingFactor);

        /// <summary>
        /// Width of the points, i.e. twice their radius.
        /// </summary>
        public double PointWidth => 4* StrokeThickness;

        /// <summary>
        /// Half of PointWidth; e.g. ScalingFactor 2 gives stroke 0.5, PointWidth 2 and this 1.
        /// </summary>
        public double HalfPointWidth => 4 * StrokeThickness / 2;

        /// <summary>
        /// Magnitude of the horizontal displacement of the polygon from its bounding rectangle.
        /// </summary>
        public double OffsetX => -MinX;

        /// <summary>
        /// Magnitude of the vertical displacement of the polygon from its bounding rectangle.
        /// </summary>
        public double OffsetY => -MinY;

        /// <summary>
        /// Half the horizontal space left after scaling; e.g. ActualWidth 300, ScalingFactor 2 and
        /// PolyWidth 100 give (300 - 200) / 2 = 50, and Math.Max keeps it from going below 0.
        /// </summary>
        public double OffsetForCenteringX => Math.Max(0, ActualWidth - ScalingFactor * PolyWidth) / 2.0D;

        /// <summary>
        /// Same calculation for height, but negated, so the result is always zero or negative.
        /// </summary>
        public double OffsetForCenteringY => -Math.Max(0, ActualHeight - ScalingFactor * PolyHeight) / 2.0D;

        private static void OnPointCollectionChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (dependencyObject is RoofControl control)
            {
                control.CalculateBounds();
            }
        }

        /// <summary>
        /// Single pass: the first point seeds all four nullable extremes, and each later point
        /// widens them; a null or empty collection leaves them null, so the fallback below applies.
        /// </summary>
        private void CalculateBounds()
        {
            double? minX = null;
            double? minY = null;
            double? maxX = null;
            double? maxY = null;

            if (PolygonPointCollection != null)
            {
                foreach (var point in PolygonPointCollection)
                {
                    if (!minX.HasValue)
                        minX = point.X;
                    if (!minY.HasValue)
                        minY = point.Y;
                    if (!maxX.HasValue)
                        maxX = point.X;
                    if (!maxY.HasValue)
                        maxY = point.Y;

                    if (point.X > maxX)
                        maxX = point.X;
                    if (point.Y > maxY)
                        maxY = point.Y;
                    if (point.X < minX)
                        minX = point.X;
                    if (point.Y < minY)
                        minY = point.Y;
                }
            }

            // Each assignment raises its own PropertyChanged; ScalingFactor is not recomputed here
            // but on the next layout pass.
            MinX = minX ?? 0;
            MinY = minY ?? 0;
            MaxX = maxX ?? 1;
            MaxY = maxY ?? 1;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void RoofControl_OnLayoutUpdated(object sender, EventArgs e)
        {
            // Fits the polygon while keeping its aspect ratio; e.g. ActualHeight 200, ActualWidth
            // 300, PolyHeight 50 and PolyWidth 100 give min(4, 3) = 3. Before layout, the actual
            // sizes of 0 give 0, which StrokeThickness clamps with Math.Max.
            ScalingFactor = Math.Min(ActualHeight / PolyHeight, ActualWidth / PolyWidth);
        }

        /// <summary>
        /// At least 1, so a single point or a straight-line polygon never divides by zero in the
        /// scaling.
        /// </summary>
        public double PolyWidth => Math.Max(1, MaxX - MinX);

        public double PolyHeight => Math.Max(1, MaxY - MinY);

        public Rect BoundingRectangle => new Rect(new Point(MinX, MinY), new Size(PolyWidth, PolyHeight));

        /// <summary>
        /// The bounding box inset by FasciaDistance on every side, with sizes clamped at 0; e.g.
        /// PolyWidth 15 and distance 10 give 15 - 20, clamped to width 0.
        /// </summary>
        public Rect FasciaRectangle => new Rect(new Point(MinX + FasciaDistance, MinY + FasciaDistance), 
            new Size(Math.Max(PolyWidth - 2* FasciaDistance,0), Math.Max(PolyHeight - 2 * FasciaDistance,0)));
    }
}
