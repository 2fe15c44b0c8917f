/*
 * Works out the bounding box of a polygon's points and, from it, a scale factor and offsets that
 * fit the outline into the control's current size. Any change to the polygon, the insertion
 * points, the failed insertion points or the fascia distance reruns CalculateBounds. Its setters
 * for MinX, MinY, MaxX and MaxY raise PropertyChanged. Each layout pass then sets ScalingFactor
 * from ActualWidth and ActualHeight, which raises a change for every property, so stroke width,
 * marker sizes and offsets follow the new scale.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services.Contracts.Annotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen
{
    /// <summary>
    /// Interaktionslogik für DrainPlacementEntwässerungsflächenControl.xaml
    /// </summary>
    public partial class DrainPlacementEntwässerungsflächenControl : INotifyPropertyChanged
    {
        public DrainPlacementEntwässerungsflächenControl()
        {
            // These defaults equal what CalculateBounds yields for a null or empty polygon: a 0..1
            // box at scale 1.
            MinX = 0.0;
            MinY = 0.0;
            MaxX = 1.0;
            MaxY = 1.0;
            ScalingFactor = 1.0;
            InitializeComponent();
        }

        /// <summary>
        /// Valid points to display
        /// </summary>
        public static DependencyProperty PolygonPointCollectionProperty =
            DependencyProperty.Register(nameof(PolygonPointCollection), typeof(PointCollection), typeof(DrainPlacementEntwässerungsflächenControl), new PropertyMetadata(null, OnPointCollectionChanged));
        public PointCollection PolygonPointCollection
        {
            get { return (PointCollection)this.GetValue(PolygonPointCollectionProperty); }
            set { SetValue(PolygonPointCollectionProperty, value); }
        }

        /// <summary>
        /// Shares OnPointCollectionChanged with the polygon, so assigning it reruns
        /// CalculateBounds, although the bounds are taken from PolygonPointCollection alone.
        /// </summary>
        public static DependencyProperty InsertionPointsProperty =
            DependencyProperty.Register(nameof(InsertionPoints), typeof(Point[]), typeof(DrainPlacementEntwässerungsflächenControl), new PropertyMetadata(null, OnPointCollectionChanged));
        public Point[] InsertionPoints
        {
            get { return (Point[])this.GetValue(InsertionPointsProperty); }
            set { SetValue(InsertionPointsProperty, value); }
        }

        public static DependencyProperty FailedInsertionPointsProperty =
            DependencyProperty.Register(nameof(FailedInsertionPoints), typeof(Point[]), typeof(DrainPlacementEntwässerungsflächenControl), new PropertyMetadata(null, OnPointCollectionChanged));
        public Point[] FailedInsertionPoints
        {
            get { return (Point[])this.GetValue(FailedInsertionPointsProperty); }
            set { SetValue(FailedInsertionPointsProperty, value); }
        }

        /// <summary>
        /// Defaults to 10 m. A change reruns CalculateBounds, whose setters raise PropertyChanged
        /// for the four bounds.
        /// </summary>
        public static DependencyProperty FasciaDistanceProperty =
            DependencyProperty.Register(nameof(FasciaDistance), typeof(Länge), typeof(DrainPlacementEntwässerungsflächenControl), new PropertyMetadata(Länge.FromMeter(10), OnFasciaDistanceChanged));

        private static void OnFasciaDistanceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DrainPlacementEntwässerungsflächenControl placement)
            {
                placement.CalculateBounds();
            }
        }

        public Länge FasciaDistance
        {
            get { return (Länge)GetValue(FasciaDistanceProperty); }
            set { SetValue(FasciaDistanceProperty, value); }
        }

        /// <summary>
        /// Plain meters, which FasciaRectangle adds directly to polygon coordinates.
        /// </summary>
        private double FasciaDistanceInMeter => FasciaDistance.InMeter;

        #region Properties

        /// <summary>
        /// Minimum of X coordinates of all points
        /// </summary>
        private double _minX;
        /// <summary>
        /// The setter is private: only the constructor and CalculateBounds assign the bounds.
        /// </summary>
        public double MinX
        {
            get { return _minX; }
            private set
            {
                _minX = value;
                OnPropertyChanged(nameof(MinX));
            }
        }

        /// <summary>
        /// Minimum of Y coordinates of all points
        /// </summary>
        private double _minY;
        public double MinY
        {
            get { return _minY; }
            private set
            {
                _minY = value;
                OnPropertyChanged(nameof(MinY));
            }
        }

        /// <summary>
        /// Maximum of X coordinates of all points
        /// </summary>
        private double _maxX;
        public double MaxX
        {
            get { return _maxX; }
            private set
            {
                _maxX = value;
                OnPropertyChanged(nameof(MaxX));
            }
        }

        /// <summary>
        /// Maximum of Y coordinates of all points
        /// </summary>
        private double _maxY;
        public double MaxY
        {
            get { return _maxY; }
            private set
            {
                _maxY = value;
                OnPropertyChanged(nameof(MaxY));
            }
        }

        /// <summary>
        /// Scaling factor to compensate the .ActualWidth and .ActualHeight of the Polygon with respect to the size of the canvas
        /// </summary>
        private double _scalingFactor;
        public double ScalingFactor
        {
            get { return _scalingFactor; }
            // Runs on every layout pass, so these notifications fire even when the value is
            // unchanged.
            set
            {
                _scalingFactor = value;
                // An empty property name tells WPF bindings that all properties changed, which
                // covers the derived stroke, point and centering values.
                OnPropertyChanged(string.Empty);
                OnPropertyChanged(nameof(OffsetX));
                OnPropertyChanged(nameof(OffsetY));
            }
        }

        /// <summary>
        /// Defines the strokethickness of the visualization of the polygon. 
        /// </summary>
        public double StrokeThickness
        {
            // This is the inverse of the scale, so a stroke drawn in polygon units comes out about
            // one unit wide on screen. For example, scale 20 gives 0.05. The 0.00001 floor avoids
            // dividing by zero while ScalingFactor is 0, as happens when the control has no size
            // yet.
            get { return 1.0 / Math.Max(0.00001, ScalingFactor); }
        }
        /// <summary>
        /// Defines the width of labeled points to display in the polygon
        /// </summary>
        public double PointWidth
        {
            // Four screen units after scaling: at scale 20 this is 0.2 polygon units.
            get { return 4.0 * StrokeThickness; }
        }

        /// <summary>
        /// Defines half the width of labeled points to display in the polygon
        /// </summary>
        public double HalfPointWidth
        {
            // Half of PointWidth, used to centre a marker on its point.
            get { return 4.0 * StrokeThickness / 2.0; }
        }

        /// <summary>
        /// Calculates the horizontal offset to visualize the polygon dynamically on the canvas.
        /// </summary>
        public double OffsetX
        {
            // Shifts the polygon so MinX lands at 0; for example, MinX 12.5 gives -12.5.
            get { return -MinX; }
        }

        /// <summary>
        /// Calculates the vertical offset to visualize the polygon dynamically on the canvas.
        /// </summary>
        public double OffsetY
        {
            get { return -MinY; }
        }
        public double OffsetForCenteringX
        {
            // The horizontal space left over after scaling, halved and clamped at 0. For example,
            // width 400, scale 20 and PolyWidth 15 give (400 - 300) / 2 = 50.
            get { return Math.Max(0, ActualWidth - ScalingFactor * PolyWidth) / 2.0; }
        }
        public double OffsetForCenteringY
        {
            // The same leftover calculation for height, but returned negated, unlike the X
            // counterpart. For example, height 300, scale 20 and PolyHeight 10 give -50.
            get { return -Math.Max(0, ActualHeight - ScalingFactor * PolyHeight) / 2.0; }
        }

        private static void OnPointCollectionChanged(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (dependencyObject is DrainPlacementEntwässerungsflächenControl placementControl)
            {
                placementControl.CalculateBounds();
            }
        }

        /// <summary>
        /// Finds the four bounds in a single pass. A null or empty collection falls back to 0..1 in
        /// both axes. For example, the points (2,3) and (8,1) give Min (2,1) and Max (8,3).
        /// </summary>
        private void CalculateBounds()
        {
            double? minX = null;
            double? minY = null;
            double? maxX = null;
            double? maxY = null;

            if (PolygonPointCollection != null)
            {
                foreach (Point item in PolygonPointCollection)
                {
                    // The first point seeds all four bounds; each later point only widens them.
                    if (!minX.HasValue)
                        minX = item.X;
                    if (!minY.HasValue)
                        minY = item.Y;

                    if (!maxX.HasValue)
                        maxX = item.X;
                    if (!maxY.HasValue)
                        maxY = item.Y;

                    if (item.X > maxX)
                        maxX = item.X;
                    if (item.Y > maxY)
                        maxY = item.Y;

                    if (item.X < minX)
                        minX = item.X;
                    if (item.Y < minY)
                        minY = item.Y;
                }
            }

            // Each setter raises its own PropertyChanged, so bindings to the bounds refresh here.
            MinX = minX ?? 0.0;
            MinY = minY ?? 0.0;

            MaxX = maxX ?? 1.0;
            MaxY = maxY ?? 1.0;
        }

        #endregion Properties

        #region DepedencyProperties


        #region INotify

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotify
        #endregion DepedencyProperties

        private void DrainPlacementEntwässerungsflächenControl_OnLayoutUpdated(object sender, EventArgs e)
        {
            // Taking the smaller of the two ratios keeps the whole polygon visible. For example,
            // 400x300 with PolyWidth 15 and PolyHeight 10 gives min(30, 26.67) = 26.67, so the
            // width fits exactly and the height leaves room.
            ScalingFactor = Math.Min(ActualHeight / PolyHeight, ActualWidth / PolyWidth);
        }

        /// <summary>
        /// Clamped to at least 1, so the layout handler never divides by zero. A single point or a
        /// line gets a span of 1.
        /// </summary>
        public double PolyWidth => Math.Max(1, MaxX - MinX);

        public double PolyHeight => Math.Max(1, MaxY - MinY);

        /// <summary>
        /// Uses the clamped size, so for spans below 1 the rectangle reaches past MaxX or MaxY.
        /// </summary>
        public Rect BoundingRectangle => new(new(MinX, MinY), new Size(PolyWidth, PolyHeight));

        /// <summary>
        /// The bounding box inset by the fascia distance on each side, with the size clamped at 0.
        /// For example, PolyWidth 30 and fascia 10 give x = MinX + 10 and width 10; PolyWidth 15
        /// gives width 0.
        /// </summary>
        public Rect FasciaRectangle => new(MinX + FasciaDistanceInMeter, MinY + FasciaDistanceInMeter, Math.Max(PolyWidth - 2 * FasciaDistanceInMeter, 0), Math.Max(PolyHeight - 2 * FasciaDistanceInMeter, 0));
    }
}
