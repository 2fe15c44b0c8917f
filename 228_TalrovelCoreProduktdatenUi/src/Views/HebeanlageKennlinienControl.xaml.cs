/*
 * Draws the pump characteristic chart for a lifting unit: one line per pump level from the pump's
 * physical data, the target operation point in red, the current operation point in blue, a red
 * network curve through the target point, and a highlight of the active level. Changes to the
 * dependency properties drive all drawing. A new pump is cached in _pumpe and triggers
 * RefreshKennlinienDiagram, which rebuilds the level curves, then the target point, then the
 * network curve, current point and highlight. This order matters because the curve pass fills
 * Pumpenkennlinien and _maxVolumenstrom, which the network curve and the highlight read. Plotted
 * values pass through the view model's unit functions, and the two axis-range handlers compute
 * XPosition and YPosition near the upper end of each axis, offset by half the product image's
 * size.
 */
#pragma warning disable CS1591

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Common.Domaintypes.Geometrie;
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;
    using Common.Physics.Hydraulics;
    using Material.TechnicalData.Pumpen;
    using Telerik.Charting;
    using Telerik.Windows.Controls.ChartView;
    using ViewModels;
    using Point = System.Windows.Point;

    /// <summary>
    /// Interaktionslogik für HebeanlageKennlinienControl.xaml.
    /// </summary>
    public partial class HebeanlageKennlinienControl : PumpenkennlinienBaseControl
    {
        /// <summary>
        /// A change redraws the whole chart, because delta-p mode hides the blue current point and,
        /// for pressure-regulated pumps, also the network curve.
        /// </summary>
        public static readonly DependencyProperty IsDeltaPModeProperty = DependencyProperty.Register(
            nameof(IsDeltaPMode),
            typeof(bool),
            typeof(HebeanlageKennlinienControl),
            new FrameworkPropertyMetadata(
                false,
                OnIsDeltaPModeChanged));

        /// <summary>
        /// A change redraws the whole chart. The drawing code reads the mode from the cached pump's
        /// PumpOperationMode, not from this value, so this property acts only as a redraw trigger.
        /// </summary>
        public static readonly DependencyProperty OperationModeProperty = DependencyProperty.Register(
            nameof(OperationMode), typeof(PumpOperationMode),
            typeof(HebeanlageKennlinienControl),
            new FrameworkPropertyMetadata(
                PumpOperationMode.RegelungDruckkonstant,
                OnOperationModeChanged));

        /// <summary>
        /// A change redraws only the current operation point, the network curve and the level
        /// highlight. The level curves stay as they are.
        /// </summary>
        public static readonly DependencyProperty PumpLevelIdProperty = DependencyProperty.Register(
            nameof(PumpLevelId),
            typeof(string),
            typeof(HebeanlageKennlinienControl),
            new FrameworkPropertyMetadata(
                null,
                OnPumpLevelIdChanged));

        /// <summary>
        /// The pump product is the source of every curve and point. Its callback caches a non-null
        /// value in _pumpe and redraws the chart.
        /// </summary>
        public static readonly DependencyProperty PumpeProperty = DependencyProperty.Register(
            nameof(Pumpe),
            typeof(EingestelltesPumpenProdukt),
            typeof(HebeanlageKennlinienControl),
            new FrameworkPropertyMetadata(
                null,
                OnPhysicalPumpChanged));

        /// <summary>
        /// The callback ignores the assigned point and redraws from _pumpe.TargetOperationPoint, so
        /// this value works only as a trigger.
        /// </summary>
        public static readonly DependencyProperty TargetOperationPointProperty = DependencyProperty.Register(
            nameof(TargetOperationPoint),
            typeof(ScatterDataPoint),
            typeof(HebeanlageKennlinienControl),
            new FrameworkPropertyMetadata(
                null,
                OnTargetOperationPointPropertyChanged));

        /// <summary>
        /// As with the target point, the callback redraws from _pumpe.CurrentOperationPoint and
        /// does not use the assigned value.
        /// </summary>
        public static readonly DependencyProperty CurrentOperationPointProperty = DependencyProperty.Register(
            nameof(CurrentOperationPoint),
            typeof(PumpOperationPoint),
            typeof(HebeanlageKennlinienControl),
            new FrameworkPropertyMetadata(
                null,
                OnCurrentOperationPointChanged));

        /// <summary>
        /// The image and the two header lines are only stored for bindings. No callback touches the
        /// chart when they change.
        /// </summary>
        public static readonly DependencyProperty ProduktbildProperty = DependencyProperty.Register(
            nameof(Produktbild),
            typeof(BitmapImage),
            typeof(HebeanlageKennlinienControl),
            new PropertyMetadata(null));

        public static readonly DependencyProperty ChartHeaderZeile1Property = DependencyProperty.Register(
            nameof(ChartHeaderZeile1),
            typeof(string),
            typeof(HebeanlageKennlinienControl),
            new PropertyMetadata(null));

        public static readonly DependencyProperty ChartHeaderZeile2Property = DependencyProperty.Register(
            nameof(ChartHeaderZeile2),
            typeof(string),
            typeof(HebeanlageKennlinienControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Largest plotted x and y over all level curves, each multiplied by XFaktor. Recomputed in
        /// CreateDiagram.
        /// </summary>
        private double _absoluteXMax;
        private double _absoluteYMax;
        /// <summary>
        /// The level line currently drawn blue and 2 px thick in constant-pressure mode. It is kept
        /// so that the next pass can reset it to black and 1 px.
        /// </summary>
        private Pumpenkennlinie _aktivePumpenkennlinie;
        /// <summary>
        /// The two blue series that show the constant-pressure segment in pressure-regulated mode.
        /// They are held so they can be removed before a redraw.
        /// </summary>
        private ScatterLineSeries _aktivePumpenkennlinieDeltaPConstant1;
        private ScatterLineSeries _aktivePumpenkennlinieDeltaPConstant2;
        /// <summary>
        /// Cached copy of Pumpe. It is assigned only when a non-null pump is set, and every drawing
        /// method checks it first.
        /// </summary>
        private EingestelltesPumpenProdukt _pumpe;
        private double _xPosition;
        private double _yPosition;
        /// <summary>
        /// Each single-purpose series is held so that it can be removed before it is replaced. This
        /// keeps at most one target point, one current point and one network curve in the chart.
        /// </summary>
        private ScatterPointSeries _targetOperationPointScatterPoint;
        private ScatterPointSeries _currentOperationPointScatterPoint;
        private ScatterPointSeries _netzKennlinieScatterPoint;
        /// <summary>
        /// Largest raw flow in l/h over all level data points, before unit conversion. It is null
        /// until CreatePumpenkennlinien has seen at least one point, and it sets the flow range of
        /// the network curve.
        /// </summary>
        private Volumenstrom? _maxVolumenstrom;
        /// <summary>
        /// Adds 5 % headroom to the axis maxima. For example, a highest plotted head of 800 gives
        /// AbsoluteYMax 840.
        /// </summary>
        private const double XFaktor = 1.05;

        public HebeanlageKennlinienControl()
        {
            this.InitializeComponent();
        }

        public bool IsDeltaPMode
        {
            get => (bool)this.GetValue(IsDeltaPModeProperty);
            set => this.SetValue(IsDeltaPModeProperty, value);
        }

        private static void OnIsDeltaPModeChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // Callbacks may arrive for other DependencyObjects, so anything that is not this
            // control is ignored.
            if (d is not HebeanlageKennlinienControl kennlinienControlTk50)
            {
                return;
            }

            if (e.NewValue == null)
            {
                return;
            }

            kennlinienControlTk50.RefreshKennlinienDiagram();
        }

        public PumpOperationMode OperationMode
        {
            get => (PumpOperationMode)this.GetValue(OperationModeProperty);
            set => this.SetValue(OperationModeProperty, value);
        }

        private static void OnOperationModeChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is not HebeanlageKennlinienControl kennlinienControlTk50)
            {
                return;
            }

            if (e.NewValue == null)
            {
                return;
            }

            kennlinienControlTk50.RefreshKennlinienDiagram();
        }

        private void RefreshKennlinienDiagram()
        {
            this.CreateDiagram();
            this.SetTargetOperationPoint();
            this.SetCurrentOperationPoint();
        }

        public string PumpLevelId
        {
            get => (string)this.GetValue(PumpLevelIdProperty);
            set => this.SetValue(PumpLevelIdProperty, value);
        }

        private static void OnPumpLevelIdChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is not HebeanlageKennlinienControl kennlinienControlTk50)
            {
                return;
            }

            if (e.NewValue == null)
            {
                return;
            }

            // Without a cached pump there is nothing to draw the point against. This happens when
            // the level id arrives before the pump.
            if (kennlinienControlTk50._pumpe == default)
            {
                return;
            }

            kennlinienControlTk50.SetCurrentOperationPoint();
        }

        public EingestelltesPumpenProdukt Pumpe
        {
            get => (EingestelltesPumpenProdukt)GetValue(PumpeProperty);
            set => SetValue(PumpeProperty, value);
        }

        protected override EingestelltesPumpenProdukt EingestelltesPumpenProdukt =>
            Pumpe;

        private static void OnPhysicalPumpChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is not HebeanlageKennlinienControl kennlinienControlTk50)
            {
                return;
            }

            // The series are cleared before the null check, so assigning null leaves an empty
            // chart.
            kennlinienControlTk50.PumpenkennlinienChart.Series.Clear();

            if (e.NewValue == null)
            {
                return;
            }

            var pumpe = (EingestelltesPumpenProdukt)e.NewValue;
            kennlinienControlTk50._pumpe = pumpe;
            kennlinienControlTk50.RefreshKennlinienDiagram();
        }

        public ScatterDataPoint TargetOperationPoint
        {
            get => (ScatterDataPoint)this.GetValue(TargetOperationPointProperty);
            set => this.SetValue(TargetOperationPointProperty, value);
        }

        private static void OnTargetOperationPointPropertyChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // The new value only acts as a trigger. The point is rebuilt from the cached pump.
            if (e.NewValue == null)
            {
                return;
            }

            var kennlinienControlTk50 = (HebeanlageKennlinienControl)d;
            kennlinienControlTk50.SetTargetOperationPoint();
        }

        public PumpOperationPoint CurrentOperationPoint
        {
            get => (PumpOperationPoint)this.GetValue(CurrentOperationPointProperty);
            set => this.SetValue(CurrentOperationPointProperty, value);
        }

        private static void OnCurrentOperationPointChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }

            var kennlinienControlTk50 = (HebeanlageKennlinienControl)d;
            kennlinienControlTk50.SetCurrentOperationPoint();
        }

        public BitmapImage Produktbild
        {
            get => (BitmapImage)this.GetValue(ProduktbildProperty);
            set => this.SetValue(ProduktbildProperty, value);
        }

        public string ChartHeaderZeile1
        {
            get => (string)this.GetValue(ChartHeaderZeile1Property);
            set => this.SetValue(ChartHeaderZeile1Property, value);
        }

        public string ChartHeaderZeile2
        {
            get => (string)this.GetValue(ChartHeaderZeile2Property);
            set => this.SetValue(ChartHeaderZeile2Property, value);
        }

        /// <summary>
        /// Raises OnPropertyChanged on every set, even when the value is unchanged.
        /// </summary>
        public double AbsoluteYMax
        {
            get => this._absoluteYMax;
            set
            {
                this._absoluteYMax = value;
                this.OnPropertyChanged();
            }
        }

        public double AbsoluteXMax
        {
            get => this._absoluteXMax;
            set
            {
                this._absoluteXMax = value;
                this.OnPropertyChanged();
            }
        }

        public double XPosition
        {
            get => this._xPosition;
            set
            {
                this._xPosition = value;
                this.OnPropertyChanged();
            }
        }

        public double YPosition
        {
            get => this._yPosition;
            set
            {
                this._yPosition = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Hard cast, so any DataContext of another type throws. Without a DataContext the result
        /// is null.
        /// </summary>
        public HebeanlageKennlinienViewModel ViewModel => (HebeanlageKennlinienViewModel)this.DataContext;

        private void CreateDiagram()
        {
            // Clears every series, including the points, the network curve and the highlights
            // drawn earlier, so each refresh starts from an empty chart.
            PumpenkennlinienChart.Series.Clear();

            if (this._pumpe == default)
            {
                return;
            }

            if (this._pumpe.PhysicalPump == null)
            {
                return;
            }

            // Must run before the maxima below, because it fills Pumpenkennlinien with the
            // converted level curves.
            this.CreatePumpenkennlinien();

            // YValue is nullable, so the maximum is nullable too. Nulls are skipped and .Value
            // unwraps the result.
            var maxYWert = this.Pumpenkennlinien.Max(
                p => ((ScatterLineSeries)p.Kennlinie).ItemsSource.Cast<ScatterDataPoint>()
                    .Max(u => u.YValue));
            this.AbsoluteYMax = maxYWert.Value * XFaktor;

            // Uses the already converted x values, so the axis maximum is in display units and not
            // in l/h.
            this.AbsoluteXMax = this.Pumpenkennlinien.Max(
                p => ((ScatterLineSeries)p.Kennlinie).ItemsSource.Cast<ScatterDataPoint>()
                    .Max(u => u.XValue)) * XFaktor;

            // The grid object is replaced on every refresh.
            this.UpdateEinsatzbereichsGrenzlinien(this.PumpenkennlinienChart);
            this.CreateGrid();
        }

        private void SetTransparentArea()
        {
            if (this._pumpe.PumpOperationMode != PumpOperationMode.DruckbasiertGeregelt)
            {
                return;
            }

            if (this.Pumpenkennlinien == null)
            {
                return;
            }

            if (!this.Pumpenkennlinien.Any())
            {
                return;
            }

            this.Pumpenkennlinien.First().Kennlinie.Fill =
                (SolidColorBrush)new BrushConverter().ConvertFromString("#4DD3D3D3");
            ((ScatterLineSeries)this.Pumpenkennlinien.First().Kennlinie).Stroke =
                Brushes.Black;
            this.Pumpenkennlinien.First().Kennlinie.Opacity = 1.0;

            this.Pumpenkennlinien.Last().Kennlinie.Fill =
                (SolidColorBrush)new BrushConverter().ConvertFromString("#ffffffff");
            this.Pumpenkennlinien.Last().Kennlinie.Opacity = 1;
            ((ScatterLineSeries)this.Pumpenkennlinien.Last().Kennlinie).Stroke =
                Brushes.Black;
        }

        /// <summary>
        /// Thin wrapper. All guards are in CreateTargetOperationPoint.
        /// </summary>
        private void SetTargetOperationPoint()
        {
            this.CreateTargetOperationPoint();
        }

        /// <summary>
        /// The network curve is drawn only when a target point exists, and it needs
        /// _maxVolumenstrom from the preceding CreateDiagram.
        /// </summary>
        private void SetCurrentOperationPoint()
        {
            if (this._pumpe == default)
            {
                return;
            }

            if (this._pumpe.PhysicalPump == null)
            {
                return;
            }

            if (this._pumpe.CurrentOperationPoint == null)
            {
                return;
            }

            if (this._pumpe.TargetOperationPoint != null)
            {
                this.CreateNetzKennlinie(this._pumpe.TargetOperationPoint);
            }

            this.CreateCurrentOperationPoint();
            // Clearing all highlights first means a mode switch leaves no stale highlight. Of the
            // two calls that follow, at most one draws, depending on the pump's mode.
            this.RemoveAllHighlightActiveLevels();
            this.HighlightActiveLevelDeltaPConstant();
            this.HighlightActiveLevelCharacteristicLine();
        }

        /// <summary>
        /// Removes both delta-p series and resets the previously active level line. It does not
        /// null _aktivePumpenkennlinie, so the same line may be reset again on the next pass.
        /// </summary>
        private void RemoveAllHighlightActiveLevels()
        {
            if (this._aktivePumpenkennlinieDeltaPConstant1 != null)
            {
                PumpenkennlinienChart.Series.Remove(this._aktivePumpenkennlinieDeltaPConstant1);
                this._aktivePumpenkennlinieDeltaPConstant1 = null;
            }

            if (this._aktivePumpenkennlinieDeltaPConstant2 != null)
            {
                PumpenkennlinienChart.Series.Remove(this._aktivePumpenkennlinieDeltaPConstant2);
                this._aktivePumpenkennlinieDeltaPConstant2 = null;
            }

            if (this._aktivePumpenkennlinie != null)
            {
                ((ScatterLineSeries)this._aktivePumpenkennlinie.Kennlinie).Stroke = Brushes.Black;
                ((ScatterLineSeries)this._aktivePumpenkennlinie.Kennlinie).StrokeThickness = 1;
            }
        }

        private void CreateTargetOperationPoint()
        {
            if (this._pumpe == default)
            {
                return;
            }

            if (this._pumpe.PhysicalPump == null)
            {
                return;
            }

            if (this._pumpe.TargetOperationPoint == null)
            {
                return;
            }

            // Removes the previous red point so that repeated refreshes do not stack points.
            if (this._targetOperationPointScatterPoint != null)
            {
                PumpenkennlinienChart.Series.Remove(this._targetOperationPointScatterPoint);
                this._targetOperationPointScatterPoint = null;
            }

            // Flow in l/h and head in cm are converted to display units. The point template and
            // the tooltip template come from the control's resources.
            this._targetOperationPointScatterPoint =
                this.CreateScatterPointSeriesToDiagram(
                    this.ConvertVolumenstromToScatterDataXValue(this._pumpe.TargetOperationPoint.VolumenstromInLiterProH),
                    this.ConvertDruckverlustToScatterDataYValue(this._pumpe.TargetOperationPoint.FörderHöheInCm),
                    "RedPointTemplate");
            this._targetOperationPointScatterPoint.TooltipTemplate =
                (DataTemplate)this.FindResource("HebeanlageToolTipTemplateBerechnet");
            this.PumpenkennlinienChart.Series.Add(this._targetOperationPointScatterPoint);
        }

        private void CreateCurrentOperationPoint()
        {
            if (this._pumpe == default)
            {
                return;
            }

            if (this._pumpe.PhysicalPump == null)
            {
                return;
            }

            if (this._pumpe.CurrentOperationPoint == null)
            {
                return;
            }

            if (this._currentOperationPointScatterPoint != null)
            {
                PumpenkennlinienChart.Series.Remove(this._currentOperationPointScatterPoint);
                this._currentOperationPointScatterPoint = null;
            }

            // The previous point is removed before this check, so switching into delta-p mode
            // makes the blue point disappear.
            if (!this.IsDeltaPMode)
            {
                this._currentOperationPointScatterPoint =
                    this.CreateScatterPointSeriesToDiagram(
                        this.ConvertVolumenstromToScatterDataXValue(this._pumpe.CurrentOperationPoint.VolumenstromInLiterProH),
                        this.ConvertDruckverlustToScatterDataYValue(this._pumpe.CurrentOperationPoint.FörderHöheInCm),
                        "BluePointTemplate");
                this._currentOperationPointScatterPoint.TooltipTemplate =
                    (DataTemplate)this.FindResource("HebeanlageToolTipTemplateGewählt");
                this.PumpenkennlinienChart.Series.Add(this._currentOperationPointScatterPoint);
            }
        }

        private void CreateNetzKennlinie(PumpOperationPoint pumpeTargetOperationPoint)
        {
            if (this._netzKennlinieScatterPoint != null)
            {
                PumpenkennlinienChart.Series.Remove(this._netzKennlinieScatterPoint);
                this._netzKennlinieScatterPoint = null;
            }

            // In delta-p mode with a pressure-regulated pump no network curve is shown. The old
            // one is already removed above.
            if (this.IsDeltaPMode && this._pumpe.PumpOperationMode == PumpOperationMode.DruckbasiertGeregelt)
            {
                return;
            }

            // The curve is computed over 0 to _maxVolumenstrom, so CreatePumpenkennlinien must
            // have run first.
            var scatterDataPoints = this.CalculateNetzkennlinie(pumpeTargetOperationPoint).ToArray();

            this._netzKennlinieScatterPoint = CreateScatterLineSeriesToDiagram(
                scatterDataPoints,
                Brushes.Red);
            this.PumpenkennlinienChart.Series.Add(this._netzKennlinieScatterPoint);
        }

        private void CreatePumpenkennlinien()
        {
            // Removes the old level series from the chart before the list is cleared, so no
            // orphaned curves stay visible.
            foreach (var pumpenkennlinie in this.Pumpenkennlinien)
            {
                PumpenkennlinienChart.Series.Remove(pumpenkennlinie.Kennlinie);
            }

            this.Pumpenkennlinien.Clear();
            this._maxVolumenstrom = null;

            if (this._pumpe.PhysicalPump == null)
            {
                return;
            }

            // One curve per pump level, in the order of Levels.
            foreach (var level in this._pumpe.PhysicalPump.Levels)
            {
                var scatterLineSeries = new List<ScatterDataPoint>();

                foreach (var punkt in level.DataPoints)
                {
                    scatterLineSeries.Add(
                        new ScatterDataPoint
                        {
                            XValue = this.ConvertVolumenstromToScatterDataXValue(punkt.Volumenstrom),
                            YValue = this.ConvertDruckverlustToScatterDataYValue(punkt.Förderhöhe)
                        });

                    // Tracks the raw maximum flow across all levels. For example, points at 0,
                    // 1200 and 2500 l/h on one level and up to 1800 on another give 2500 l/h.
                    this._maxVolumenstrom =
                        !this._maxVolumenstrom.HasValue ? Volumenstrom.FromLtrProH(punkt.Volumenstrom) :
                        Volumenstrom.FromLtrProH(Math.Max(this._maxVolumenstrom.Value.InLtrProH, punkt.Volumenstrom));
                }

                // The level ID is stored so that HighlightActiveLevelCharacteristicLine can find
                // the curve of the current level. Kennlinie is cast both as a point series and as
                // a line series.
                var createdScatterLineSeries = new Pumpenkennlinie(scatterLineSeries) { Id = level.ID };
                ((ScatterPointSeries)createdScatterLineSeries.Kennlinie).PointSize = new Size(15, 15);
                ((ScatterLineSeries)createdScatterLineSeries.Kennlinie).StrokeThickness = 1;

                // ZIndex 0 keeps the level curves under the grid, which uses ZIndex 93.
                createdScatterLineSeries.Kennlinie.ZIndex = 0;
                this.AddScatterLineSerie(createdScatterLineSeries.Kennlinie);
                this.Pumpenkennlinien.Add(createdScatterLineSeries);
            }
        }

        /// <summary>
        /// Converts a raw flow in l/h through the view model's VolumenstromFunc. Without that view
        /// model, the raw value is plotted unchanged.
        /// </summary>
        private double ConvertVolumenstromToScatterDataXValue(double value)
        {
            if (this.DataContext is not HebeanlageKennlinienViewModel vm)
            {
                return value;
            }

            var volumenstrom = Volumenstrom.FromLtrProH(value);
            return vm.VolumenstromFunc(volumenstrom);
        }

        /// <summary>
        /// The raw value is a head in cm, wrapped as a pressure loss from height before
        /// DruckverlustFunc converts it. Without the view model, the cm value is plotted.
        /// </summary>
        private double ConvertDruckverlustToScatterDataYValue(double value)
        {
            if (this.DataContext is not HebeanlageKennlinienViewModel vm)
            {
                return value;
            }

            var druckverlust = DruckVerlust.FromHeight(Länge.FromCm(value));
            return vm.DruckverlustFunc(druckverlust);
        }

        /// <summary>
        /// Acts only under constant-pressure regulation. SingleOrDefault returns null when no curve
        /// has the current level's ID and throws when several do.
        /// </summary>
        private void HighlightActiveLevelCharacteristicLine()
        {
            if (this._pumpe.PumpOperationMode != PumpOperationMode.RegelungDruckkonstant)
            {
                return;
            }

            this._aktivePumpenkennlinie = this.Pumpenkennlinien.SingleOrDefault(p => p.Id == this._pumpe.CurrentLevel.ID);

            if (this._aktivePumpenkennlinie == null)
            {
                return;
            }

            ((ScatterLineSeries)this._aktivePumpenkennlinie.Kennlinie).Stroke =
                (SolidColorBrush)new BrushConverter().ConvertFromString("#FF5AA4D4");
            ((ScatterLineSeries)this._aktivePumpenkennlinie.Kennlinie).StrokeThickness = 2;
        }

        /// <summary>
        /// Acts only for pressure-regulated pumps. It draws a horizontal line at the set pressure
        /// from zero flow to the max-level curve, then follows that curve.
        /// </summary>
        private void HighlightActiveLevelDeltaPConstant()
        {
            if (this._pumpe.PumpOperationMode != PumpOperationMode.DruckbasiertGeregelt)
            {
                return;
            }

            // When called from SetCurrentOperationPoint these fields are already null, so these
            // removals only matter for other callers.
            if (this._aktivePumpenkennlinieDeltaPConstant1 != null)
            {
                PumpenkennlinienChart.Series.Remove(this._aktivePumpenkennlinieDeltaPConstant1);
            }

            if (this._aktivePumpenkennlinieDeltaPConstant2 != null)
            {
                PumpenkennlinienChart.Series.Remove(this._aktivePumpenkennlinieDeltaPConstant2);
            }

            // The math below runs in raw units and is converted only at the end. DeltaP is
            // compared directly with Förderhöhe, so both must use the same height unit.
            var maxLevelDataPoints = this._pumpe.PhysicalPump.MaxLevel.DataPoints;
            double constP = this._pumpe.DeltaP;
            // p1 is the last point on the max-level curve above the set pressure and p2 the first
            // one below it. The straight line through them is intersected with the set pressure to
            // find where the constant-pressure segment meets the curve. This assumes the head
            // falls as the flow rises along the data points.
            var p1 = maxLevelDataPoints.LastOrDefault(p => p.Förderhöhe > constP);
            var p2 = maxLevelDataPoints.FirstOrDefault(p => p.Förderhöhe < constP);

            // If the set pressure lies above every point or below every point of the max level, no
            // crossing exists and nothing is highlighted.
            if (p2 == null || p1 == null)
            {
                return;
            }

            double x;
            var nextPumpPoint = new ScatterDataPoint
            {
                XValue = p1.Volumenstrom,
                YValue = p1.Förderhöhe
            };
            var previousPumpPoint = new ScatterDataPoint
            {
                XValue = p2.Volumenstrom,
                YValue = p2.Förderhöhe
            };
            // Example: p1 = (100, 500) and p2 = (200, 300) give m = -2 and c = 700. With constP
            // 400, x = (400 - 700) / -2 = 150.
            var m = this.CalculateSteigung(previousPumpPoint, nextPumpPoint);

            var c = this.CaculateYAchsenabschnitt(nextPumpPoint, m);
            x = (constP - c) / m;

            // The segment starts at zero flow at the set pressure and ends at the computed
            // crossing flow.
            ScatterDataPoint point1 = new() { XValue = 0, YValue = constP };
            ScatterDataPoint point2 = new() { XValue = x, YValue = constP };
            List<ScatterDataPoint> scatterLineSeries = new();
            scatterLineSeries.AddRange(new[] { point1, point2 });

            // After the crossing, the highlight continues along the max-level curve for all points
            // with a larger flow.
            foreach (var dataPoint in this._pumpe.PhysicalPump.MaxLevel.DataPoints.Where(d => d.Volumenstrom > x)
                         .ToArray())
            {
                var scatterPoint = new ScatterDataPoint
                {
                    XValue = dataPoint.Volumenstrom,
                    YValue = dataPoint.Förderhöhe
                };
                scatterLineSeries.Add(scatterPoint);
            }

            // Converts the points in place, once, after all raw-unit calculations are done.
            // Converting earlier would mix display units into the intersection math.
            this.ConvertScatterDataPoints(scatterLineSeries);

            // The same point list backs two series: this one, wrapped in a Pumpenkennlinie, and a
            // second one from CreateScatterLineSeriesToDiagram. Both are drawn blue and 2 px
            // thick.
            var hilightedPerformanceCurve = new Pumpenkennlinie(scatterLineSeries);
            ((ScatterLineSeries)hilightedPerformanceCurve.Kennlinie).Stroke =
                (SolidColorBrush)new BrushConverter().ConvertFromString("#FF5AA4D4");
            ((ScatterLineSeries)hilightedPerformanceCurve.Kennlinie).StrokeThickness = 2;

            this._aktivePumpenkennlinieDeltaPConstant1 = hilightedPerformanceCurve.Kennlinie;
            PumpenkennlinienChart.Series.Add(this._aktivePumpenkennlinieDeltaPConstant1);

            // Both series are stored so that RemoveAllHighlightActiveLevels can take both out
            // again.
            this._aktivePumpenkennlinieDeltaPConstant2 = CreateScatterLineSeriesToDiagram(
                scatterLineSeries,
                (SolidColorBrush)new BrushConverter().ConvertFromString("#FF5AA4D4"));
            this.AddScatterLineSerie(this._aktivePumpenkennlinieDeltaPConstant2);
        }

        /// <summary>
        /// Mutates the given points rather than copying them. A null YValue stays null.
        /// </summary>
        private void ConvertScatterDataPoints(IEnumerable<ScatterDataPoint> list)
        {
            foreach (ScatterDataPoint item in list)
            {
                item.XValue = this.ConvertVolumenstromToScatterDataXValue(item.XValue);
                item.YValue = item.YValue.HasValue
                    ? this.ConvertDruckverlustToScatterDataYValue(item.YValue.Value)
                    : (double?)null;
            }
        }

        /// <summary>
        /// Dashed major lines (5 on, 5 off) on both axes, with a Y interval of 2. ZIndex 93 draws
        /// the grid above the level curves.
        /// </summary>
        private void CreateGrid()
        {
            CartesianChartGrid grid = new()
            {
                MajorLinesVisibility = GridLineVisibility.XY, MajorXLineDashArray = new DoubleCollection(new[] { 5.0, 5.0 }),
                MajorYLineDashArray = new DoubleCollection(new[] { 5.0, 5.0 }), MajorYLineInterval = 2,
                ZIndex = 93, MajorXLineStyle = (Style)this.FindResource("GridLineStyle"),
                MajorYLineStyle = (Style)this.FindResource("GridLineStyle")
            };

            this.PumpenkennlinienChart.Grid = grid;
        }

        /// <summary>
        /// Intercept c = y - m·x. For example, the point (100, 500) with m = -2 gives 700. A null
        /// YValue makes .Value throw.
        /// </summary>
        private double CaculateYAchsenabschnitt(ScatterDataPoint p2, double m)
        {
            var resultBDetail = p2.YValue - (m * p2.XValue);

            return resultBDetail.Value;
        }

        /// <summary>
        /// Slope dy/dx between the two points. Swapping the points gives the same result.
        /// </summary>
        private double CalculateSteigung(ScatterDataPoint p1, ScatterDataPoint p2)
        {
            double? steigung;
            var yUnterschied = p2.YValue - p1.YValue;
            var xUnterschied = p2.XValue - p1.XValue;

            steigung = yUnterschied / xUnterschied;

            return steigung.Value;
        }

        /// <summary>
        /// Builds the network curve through the target point, raised by the view model's static
        /// pressure loss if one is set. It expects the DataContext to be the view model.
        /// </summary>
        private IEnumerable<ScatterDataPoint> CalculateNetzkennlinie(PumpOperationPoint pumpeTargetOperationPoint)
        {
            var betriebspunkt = new BetriebsPunkt(
                Volumenstrom.FromLtrProH(pumpeTargetOperationPoint.VolumenstromInLiterProH),
                DruckVerlust.FromHeight(new Länge(pumpeTargetOperationPoint.FörderHöheInCm, Länge.Units.Centimeter)));

            var vorregelstatischerDruckVerlust = ((HebeanlageKennlinienViewModel)this.DataContext).StatischerDruckVerlust;
            Druck addedPressure = Druck.Zero;

            if (vorregelstatischerDruckVerlust != null)
            {
                addedPressure += vorregelstatischerDruckVerlust.Value;
            }

            var netzkennlinie = new RohrNetzKennlinie(betriebspunkt, addedPressure);
            var netzkennlinienPunkte =
                new ObservableCollection<ScatterDataPoint>();

            var volumenstrom = Volumenstrom.Zero;
            // Sampled in 100 steps of max/100. For example, a 3000 l/h maximum gives points every
            // 30 l/h from 0 up to about 2970, each converted to display units.
            var stepsize = (this._maxVolumenstrom.Value / 100);

            while (volumenstrom < this._maxVolumenstrom.Value)
            {
                var dp = netzkennlinie.GetDruckVerlust(volumenstrom);
                netzkennlinienPunkte.Add(
                    new ScatterDataPoint { XValue = this.ConvertVolumenstromToScatterDataXValue(volumenstrom.InLtrProH), YValue = this.ConvertDruckverlustToScatterDataYValue(dp.AsHeight().InCm) });
                volumenstrom += stepsize;
            }

            return netzkennlinienPunkte;
        }

        /// <summary>
        /// Builds a one-point series of size 10 using the named template. The caller adds it to the
        /// chart.
        /// </summary>
        private ScatterPointSeries CreateScatterPointSeriesToDiagram(
            double x,
            double y,
            string resourceName)
        {
            ScatterPointSeries scatterPointSeries = new();
            scatterPointSeries.DataPoints.Add(new ScatterDataPoint { XValue = x, YValue = y });

            scatterPointSeries.PointSize = new Size(10, 10);
            scatterPointSeries.PointTemplate = (DataTemplate)this.FindResource(resourceName);

            return scatterPointSeries;
        }

        private void AddScatterLineSerie(ScatterLineSeries scatterLineSerie)
        {
            PumpenkennlinienChart.Series.Add(scatterLineSerie);
        }

        /// <summary>
        /// Half the image width in pixels is scaled into axis units. Example: width 200, axis
        /// maximum 10 and chart width 1000 give an offset of 1 and an XPosition of 10 - 1 - 0.08 =
        /// 8.92.
        /// </summary>
        private void NumericalAxis_OnActualRangeChanged(
            object sender,
            NumericalRangeChangedEventArgs e)
        {
            var mittelpunkt = this.ProduktbildImage.Width / 2;
            var verschiebung = (mittelpunkt * e.NewRange.Maximum) / this.PumpenkennlinienChart.ActualWidth;
            this.XPosition = e.NewRange.Maximum - verschiebung - (verschiebung * 0.08);
        }

        /// <summary>
        /// Same scaling as for X, using the image's ActualHeight and a 0.4 extra margin. Example:
        /// height 100, maximum 20 and chart height 500 give an offset of 2 and a YPosition of 20 -
        /// 2 - 0.8 = 17.2.
        /// </summary>
        private void YAchse_OnActualRangeChanged(
            object sender,
            NumericalRangeChangedEventArgs e)
        {
            var mittelpunkt = this.ProduktbildImage.ActualHeight / 2;
            var verschiebung = (mittelpunkt * e.NewRange.Maximum) / this.PumpenkennlinienChart.ActualHeight;
            this.YPosition = (e.NewRange.Maximum - verschiebung) - (verschiebung * 0.4);
        }
    }
}
