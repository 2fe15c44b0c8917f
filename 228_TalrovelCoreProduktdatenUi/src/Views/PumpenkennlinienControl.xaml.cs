/*
 * Draws the characteristic curves of a pump in a Telerik chart and overlays operating points,
 * system curves and highlights for the active level or delta-p setting. Dependency property
 * callbacks drive the control: setting the pump stores it in _pumpe and rebuilds the curves;
 * changes to OperationMode or IsDeltaPMode run the full refresh; changes to the target or current
 * point redraw only the parts that belong to them. Each overlay series is kept in a field so that
 * a redraw can remove the previous instance from PumpenkennlinienChart.Series before adding a new
 * one. Raw pump data in litres per hour and centimetres of head is passed through the ViewModel's
 * conversion functions before plotting, and passes unchanged when no ViewModel is set. Layout
 * passes and axis range events keep the product image position in step with the chart size and
 * axis maxima.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Produktdaten.Ui.Util;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData.Pumpen;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui.Views {
    public partial class PumpenkennlinienControl : PumpenkennlinienBaseControl {
        /// <summary>
        /// When true, the current operating point marker is not drawn, and in VFD mode the system
        /// curve is not drawn either; any change runs the full refresh.
        /// </summary>
        public static readonly DependencyProperty IsDeltaPModeProperty = DependencyProperty.Register(nameof(IsDeltaPMode), typeof(bool), typeof(PumpenkennlinienControl), new FrameworkPropertyMetadata(false, OnIsDeltaPModeChanged));
        /// <summary>
        /// Backing fields for AbsoluteXMax and AbsoluteYMax, which CalculateNetzkennlinie sets as a
        /// side effect each time it runs.
        /// </summary>
        private double _absoluteXMax;
        private double _absoluteYMax;
        /// <summary>
        /// Speed-stage curve highlighted in SpeedStages mode; RemoveAllHighlightActiveLevels resets
        /// its stroke but keeps the reference.
        /// </summary>
        private Pumpenkennlinie _aktivePumpenkennlinie;
        /// <summary>
        /// The two series drawn for the delta-p highlight in VFD mode;
        /// RemoveAllHighlightActiveLevels removes them from the chart and clears both fields.
        /// </summary>
        private ScatterLineSeries _aktivePumpenkennlinieDeltaPConstant1;
        private ScatterLineSeries _aktivePumpenkennlinieDeltaPConstant2;

        /// <summary>
        /// Holds the two dashed green system curves so that a rebuild can remove them from the
        /// chart before drawing new ones.
        /// </summary>
        private readonly List<ScatterLineSeries> _drittelNetzkennlinien = new List<ScatterLineSeries>();

        public static readonly DependencyProperty OperationModeProperty = DependencyProperty.Register(nameof(OperationMode), typeof(PumpOperationMode), typeof(PumpenkennlinienControl), new FrameworkPropertyMetadata(PumpOperationMode.SpeedStages, OnOperationModeChanged));

        /// <summary>
        /// A change only redraws the current-point overlays, and only once a pump has been set; the
        /// new id itself is not read in the callback.
        /// </summary>
        public static readonly DependencyProperty PumpLevelIdProperty = DependencyProperty.Register(nameof(PumpLevelId), typeof(string), typeof(PumpenkennlinienControl), new FrameworkPropertyMetadata(null, OnPumpLevelIdChanged));
        public static readonly DependencyProperty PumpeProperty = DependencyProperty.Register(nameof(Pumpe), typeof(EingestelltesPumpenProdukt), typeof(PumpenkennlinienControl), new FrameworkPropertyMetadata(null, OnPhysicalPumpChanged));
        /// <summary>
        /// The pump that is actually drawn. It can differ from the Pumpe property, because a null
        /// assignment keeps the old pump and RefreshKennlinienDiagram(pumpe) sets it directly.
        /// </summary>
        private EingestelltesPumpenProdukt _pumpe;

        /// <summary>
        /// The callback redraws from _pumpe.TargetOperationPoint, not from the value of this
        /// property.
        /// </summary>
        public static readonly DependencyProperty TargetOperationPointProperty = DependencyProperty.Register(nameof(TargetOperationPoint), typeof(ScatterDataPoint), typeof(PumpenkennlinienControl), new FrameworkPropertyMetadata(null, OnTargetOperationPointPropertyChanged));
        private ScatterPointSeries _targetOperationPointScatterPoint;

        /// <summary>
        /// Same as the target point: the callback draws _pumpe.CurrentOperationPoint and only uses
        /// the new value to filter nulls and wrong types.
        /// </summary>
        public static readonly DependencyProperty CurrentOperationPointProperty = DependencyProperty.Register(nameof(CurrentOperationPoint), typeof(PumpOperationPoint), typeof(PumpenkennlinienControl), new FrameworkPropertyMetadata(null, OnCurrentOperationPointChanged));
        private ScatterPointSeries _currentOperationPointScatterPoint;

        public static readonly DependencyProperty ProduktbildProperty = DependencyProperty.Register(nameof(Produktbild), typeof(BitmapImage), typeof(PumpenkennlinienControl), new PropertyMetadata(null));
        private ScatterPointSeries _netzKennlinieScatterPoint;

        public static readonly DependencyProperty ChartHeaderZeile1Property = DependencyProperty.Register(nameof(ChartHeaderZeile1), typeof(string), typeof(PumpenkennlinienControl), new PropertyMetadata(null));
        public static readonly DependencyProperty ChartHeaderZeile2Property = DependencyProperty.Register(nameof(ChartHeaderZeile2), typeof(string), typeof(PumpenkennlinienControl), new PropertyMetadata(null));
        public static readonly DependencyProperty XAchsenBeschriftungProperty = DependencyProperty.Register(nameof(XAchsenBeschriftung), typeof(string), typeof(PumpenkennlinienControl), new PropertyMetadata(null));
        public static readonly DependencyProperty YAchsenBeschriftungProperty = DependencyProperty.Register(nameof(YAchsenBeschriftung), typeof(string), typeof(PumpenkennlinienControl), new PropertyMetadata(null));
        /// <summary>
        /// Chart size and axis maxima captured by the axis range handlers and read by
        /// CalculateProduktbildPosition.
        /// </summary>
        private double _pumpenkennlinienChartActualWidthXAxis;
        private double _newRangeMaximumXAxis;
        private double _newRangeMaximumYAxis;
        private double _pumpenkennlinienChartActualHeightYAxis;
        private double _produktbildXPosition;
        private double _produktbildYPosition;

        /// <summary>
        /// Exposes the pump that is actually drawn to the base control.
        /// </summary>
        protected override EingestelltesPumpenProdukt EingestelltesPumpenProdukt => _pumpe;

        public PumpenkennlinienControl() {
            InitializeComponent();
            // LayoutUpdated fires after every layout pass, so the image position is recomputed
            // whenever the chart is resized or rearranged.
            LayoutUpdated += PumpControl_LayoutUpdated;
        }

        private void PumpControl_LayoutUpdated(object sender, EventArgs e) {
            CalculateProduktbildPosition();
        }

        public bool IsDeltaPMode {
            get => (bool)GetValue(IsDeltaPModeProperty);
            set => SetValue(IsDeltaPModeProperty, value);
        }

        private static void OnIsDeltaPModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if ((d as PumpenkennlinienControl) is not { } pk)
                return;

            if (e.NewValue == null)
                return;

            pk.RefreshKennlinienDiagram();
        }

        public PumpOperationMode OperationMode {
            get => (PumpOperationMode)GetValue(OperationModeProperty);
            set => SetValue(OperationModeProperty, value);
        }

        private static void OnOperationModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if ((d as PumpenkennlinienControl) is not { } pk)
                return;

            if (e.NewValue == null)
                return;

            pk.RefreshKennlinienDiagram();
        }

        public string PumpLevelId {
            get => (string)GetValue(PumpLevelIdProperty);
            set => SetValue(PumpLevelIdProperty, value);
        }

        private static void OnPumpLevelIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if ((d as PumpenkennlinienControl) is not { } pk)
                return;

            if (e.NewValue == null)
                return;

            // Before any pump has been set, there are no curves to place the operating point on.
            if (pk._pumpe == null)
                return;

            pk.SetCurrentOperationPoint();
        }

        public EingestelltesPumpenProdukt Pumpe {
            get => (EingestelltesPumpenProdukt)GetValue(PumpeProperty);
            set => SetValue(PumpeProperty, value);
        }

        private static void OnPhysicalPumpChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if ((d as PumpenkennlinienControl) is not { } pk)
                return;

            EingestelltesPumpenProdukt pumpe;

            // Clearing the binding keeps the previous pump, so the old curves are redrawn instead
            // of the chart being emptied.
            if (e.NewValue == null) {
                pumpe = (EingestelltesPumpenProdukt)e.OldValue;
            } else {
                pumpe = (EingestelltesPumpenProdukt)e.NewValue;
            }

            pk._pumpe = pumpe;
            // Only the curves are rebuilt here; callers that also need the operating points use
            // RefreshKennlinienDiagram.
            pk.CreateDiagramWithoutOperationPoints();
        }

        public ScatterDataPoint TargetOperationPoint {
            get => (ScatterDataPoint)GetValue(TargetOperationPointProperty);
            set => SetValue(TargetOperationPointProperty, value);
        }

        private static void OnTargetOperationPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // A null value is ignored, so clearing the target point leaves the last marker on the
            // chart.
            if (e.NewValue == null)
                return;

            if ((d as PumpenkennlinienControl) is not { } pk)
                return;

            pk.SetTargetOperationPoint();
        }

        public PumpOperationPoint CurrentOperationPoint {
            get => (PumpOperationPoint)GetValue(CurrentOperationPointProperty);
            set => SetValue(CurrentOperationPointProperty, value);
        }

        private static void OnCurrentOperationPointChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if (e.NewValue == null)
                return;

            if (e.NewValue is not PumpOperationPoint)
                return;

            if ((d as PumpenkennlinienControl) is not { } pk)
                return;

            pk.SetCurrentOperationPoint();
        }

        public BitmapImage Produktbild {
            get => (BitmapImage)GetValue(ProduktbildProperty);
            set => SetValue(ProduktbildProperty, value);
        }

        public string ChartHeaderZeile1 {
            get => (string)GetValue(ChartHeaderZeile1Property);
            set => SetValue(ChartHeaderZeile1Property, value);
        }

        public string ChartHeaderZeile2 {
            get => (string)GetValue(ChartHeaderZeile2Property);
            set => SetValue(ChartHeaderZeile2Property, value);
        }

        public string XAchsenBeschriftung {
            get => (string)GetValue(XAchsenBeschriftungProperty);
            set => SetValue(XAchsenBeschriftungProperty, value);
        }

        public string YAchsenBeschriftung {
            get => (string)GetValue(YAchsenBeschriftungProperty);
            set => SetValue(YAchsenBeschriftungProperty, value);
        }

        /// <summary>
        /// Notifies through OnPropertyChanged so that bindings on the value refresh after each
        /// recalculation.
        /// </summary>
        public double AbsoluteYMax {
            get => _absoluteYMax;
            set {
                _absoluteYMax = value;
                OnPropertyChanged(nameof(AbsoluteYMax));
            }
        }

        public double AbsoluteXMax {
            get => _absoluteXMax;
            set {
                _absoluteXMax = value;
                OnPropertyChanged(nameof(AbsoluteXMax));
            }
        }

        /// <summary>
        /// Position of the product image in axis units, set by CalculateProduktbildPosition.
        /// </summary>
        public double ProduktbildXPosition {
            get => _produktbildXPosition;
            set {
                _produktbildXPosition = value;
                OnPropertyChanged(nameof(ProduktbildXPosition));
            }
        }

        public double ProduktbildYPosition {
            get => _produktbildYPosition;
            set {
                _produktbildYPosition = value;
                OnPropertyChanged(nameof(ProduktbildYPosition));
            }
        }

        /// <summary>
        /// The curves are rebuilt first because the highlight step looks up entries in
        /// Pumpenkennlinien, which CreateDiagramWithoutOperationPoints recreates.
        /// </summary>
        public void RefreshKennlinienDiagram() {
            CreateDiagramWithoutOperationPoints();
            SetTargetOperationPoint();
            SetCurrentOperationPoint();
        }

        public void RefreshKennlinienDiagram(EingestelltesPumpenProdukt pumpe) {
            _pumpe = pumpe;
            RefreshKennlinienDiagram();
        }

        public void CreateDiagramWithoutOperationPoints() {
            if (_pumpe == null)
                return;

            // Clearing drops every series, including operating point markers whose fields still
            // refer to them; the later Create methods remove by reference before adding again,
            // which does nothing when the series is already gone.
            PumpenkennlinienChart.Series.Clear();
            // Must run before SetTransparentArea, which reads the freshly built Pumpenkennlinien.
            CreatePumpenkennlinien();
            SetTransparentArea();
            CreateDrittelNetzkennlinien();

            UpdateEinsatzbereichsGrenzlinien(PumpenkennlinienChart);

            // A new grid object replaces the previous one on every rebuild.
            CreateGrid();
            CalculateProduktbildPosition();
        }

        /// <summary>
        /// In VFD mode the first level gets a partly transparent fill and the last level an opaque
        /// white fill, both with black strokes; with a single level both steps hit the same curve
        /// and the white fill wins.
        /// </summary>
        private void SetTransparentArea() {
            if (_pumpe.PumpOperationMode != PumpOperationMode.VFD)
                return;

            if (Pumpenkennlinien == null)
                return;

            if (!Pumpenkennlinien.Any())
                return;

            Pumpenkennlinien.First().Kennlinie.Fill = (SolidColorBrush)new BrushConverter().ConvertFromString("#4DD3D3D3");
            ((ScatterLineSeries)Pumpenkennlinien.First().Kennlinie).Stroke = Brushes.Black;
            Pumpenkennlinien.First().Kennlinie.Opacity = 1;

            Pumpenkennlinien.Last().Kennlinie.Fill = (SolidColorBrush)new BrushConverter().ConvertFromString("#ffffffff");
            Pumpenkennlinien.Last().Kennlinie.Opacity = 1;
            ((ScatterLineSeries)Pumpenkennlinien.Last().Kennlinie).Stroke = Brushes.Black;
        }

        private void SetTargetOperationPoint() {
            CreateTargetOperationPoint();
        }

        /// <summary>
        /// Needs a physical pump and a current point; without them, earlier overlays stay as they
        /// were.
        /// </summary>
        private void SetCurrentOperationPoint() {
            if (_pumpe == null || _pumpe.PhysicalPump == null)
                return;

            if (_pumpe.CurrentOperationPoint == null)
                return;

            CreateNetzKennlinie(_pumpe.CurrentOperationPoint);
            CreateCurrentOperationPoint();

            // Resetting first clears any earlier highlight. Each highlight method returns unless
            // the pump is in its own mode, so at most one of them draws.
            RemoveAllHighlightActiveLevels();
            HighlightActiveLevelDeltaPConstant();
            HighlightActiveLevelCharacteristicLine();
        }

        private void RemoveAllHighlightActiveLevels() {
            if (_aktivePumpenkennlinieDeltaPConstant1 != null) {
                PumpenkennlinienChart.Series.Remove(_aktivePumpenkennlinieDeltaPConstant1);
                _aktivePumpenkennlinieDeltaPConstant1 = null;
            }

            if (_aktivePumpenkennlinieDeltaPConstant2 != null) {
                PumpenkennlinienChart.Series.Remove(_aktivePumpenkennlinieDeltaPConstant2);
                _aktivePumpenkennlinieDeltaPConstant2 = null;
            }

            // Only the stroke is reset; the field is overwritten by the next speed-stage
            // highlight.
            if (_aktivePumpenkennlinie != null) {
                ((ScatterLineSeries)_aktivePumpenkennlinie.Kennlinie).Stroke = Brushes.Black;
                ((ScatterLineSeries)_aktivePumpenkennlinie.Kennlinie).StrokeThickness = 1;
            }
        }

        private void CreateTargetOperationPoint() {
            if (_pumpe == null)
                return;

            if (_pumpe.TargetOperationPoint == null)
                return;

            // The old marker is removed before the visibility check, so hiding the system curve
            // also takes the target marker away.
            if (_targetOperationPointScatterPoint != null) {
                PumpenkennlinienChart.Series.Remove(_targetOperationPointScatterPoint);
                _targetOperationPointScatterPoint = null;
            }

            // A missing ViewModel counts as shown; only an explicit false hides the marker.
            if (ViewModel?.ShowNetzkennlinie == false)
                return;

            _targetOperationPointScatterPoint = CreateScatterPointSeriesToDiagram(ConvertVolumenstrom(_pumpe.TargetOperationPoint.VolumenstromInLiterProH), ConvertDruckverlust(_pumpe.TargetOperationPoint.FörderHöheInCm), "RedPointTemplate");
            _targetOperationPointScatterPoint.TooltipTemplate = (DataTemplate)FindResource("PumpeToolTipTemplateBerechnet");
            PumpenkennlinienChart.Series.Add(_targetOperationPointScatterPoint);
        }

        private void CreateCurrentOperationPoint() {
            if (_pumpe == null)
                return;

            if (_pumpe.CurrentOperationPoint == null)
                return;

            if (_currentOperationPointScatterPoint != null) {
                PumpenkennlinienChart.Series.Remove(_currentOperationPointScatterPoint);
                _currentOperationPointScatterPoint = null;
            }

            // In delta-p mode the old marker has already been removed and no new one is added.
            if (!IsDeltaPMode) {
                _currentOperationPointScatterPoint = CreateScatterPointSeriesToDiagram(ConvertVolumenstrom(_pumpe.CurrentOperationPoint.VolumenstromInLiterProH), ConvertDruckverlust(_pumpe.CurrentOperationPoint.FörderHöheInCm), "BluePointTemplate");
                _currentOperationPointScatterPoint.TooltipTemplate = (DataTemplate)FindResource("PumpeToolTipTemplateGewählt");
                PumpenkennlinienChart.Series.Add(_currentOperationPointScatterPoint);
            }
        }

        private void CreateNetzKennlinie(PumpOperationPoint pumpOperationPoint) {
            // The operating point stays in raw units here; CalculateNetzkennlinie works on raw
            // values and the result is converted afterwards.
            var operationPoint = new ScatterDataPoint {
                XValue = pumpOperationPoint.VolumenstromInLiterProH,
                YValue = pumpOperationPoint.FörderHöheInCm
            };

            if (_netzKennlinieScatterPoint != null) {
                PumpenkennlinienChart.Series.Remove(_netzKennlinieScatterPoint);
                _netzKennlinieScatterPoint = null;
            }

            // The previous system curve is removed before this return, so switching to delta-p in
            // VFD mode clears it.
            if (IsDeltaPMode && _pumpe.PumpOperationMode == PumpOperationMode.VFD)
                return;

            // ToArray keeps the same point objects, so the in-place conversion below changes the
            // points that go into the series.
            var items = CalculateNetzkennlinie(operationPoint).ToArray();
            ConvertScatterDataPoints(items);

            // The curve is computed even when hidden, so AbsoluteXMax and AbsoluteYMax are still
            // updated.
            if (ViewModel?.ShowNetzkennlinie == false)
                return;

            _netzKennlinieScatterPoint = CreateScatterLineSeriesToDiagram(items, Brushes.Red);
            PumpenkennlinienChart.Series.Add(_netzKennlinieScatterPoint);
        }

        /// <summary>
        /// Removes the old curve series, then builds one series per pump level in the order of
        /// Levels, with Id set to the level ID so that the current level can be matched later.
        /// </summary>
        public void CreatePumpenkennlinien() {
            foreach (var pumpenkennlinie in Pumpenkennlinien) {
                PumpenkennlinienChart.Series.Remove(pumpenkennlinie.Kennlinie);
            }

            Pumpenkennlinien.Clear();

            // Without a physical pump, the list stays empty after clearing.
            if (_pumpe.PhysicalPump == null)
                return;

            foreach (var level in _pumpe.PhysicalPump.Levels) {
                var scatterPoints = new List<ScatterDataPoint>();

                foreach (var item in level.DataPoints) {
                    scatterPoints.Add(new ScatterDataPoint { XValue = ConvertVolumenstrom(item.Volumenstrom), YValue = ConvertDruckverlust(item.Förderhöhe) });
                }

                var pumpenkennlinie = new Pumpenkennlinie(scatterPoints) { Id = level.ID };
                pumpenkennlinie.Kennlinie.PointSize = new Size(15, 15);
                pumpenkennlinie.Kennlinie.StrokeThickness = 1;
                pumpenkennlinie.Kennlinie.ZIndex = 0;
                AddScatterLineSerie(pumpenkennlinie.Kennlinie);
                Pumpenkennlinien.Add(pumpenkennlinie);
            }
        }

        /// <summary>
        /// Treats the value as litres per hour and maps it through the ViewModel's flow function;
        /// without a ViewModel it is returned unchanged.
        /// </summary>
        private double ConvertVolumenstrom(double value) {
            if (ViewModel == null)
                return value;

            var vs = Volumenstrom.FromLtrProH(value);
            return ViewModel.VolumenstromFunc.Invoke(vs);
        }

        /// <summary>
        /// Treats the value as head in centimetres, turns it into a pressure loss and maps it
        /// through the ViewModel's function.
        /// </summary>
        private double ConvertDruckverlust(double value) {
            if (ViewModel == null)
                return value;

            var dp = DruckVerlust.FromHeight(Länge.FromCm(value));
            return ViewModel.DruckverlustFunc.Invoke(dp);
        }

        /// <summary>
        /// Needs an active curve and a static pressure loss; otherwise the previous dashed curves
        /// stay on the chart.
        /// </summary>
        private void CreateDrittelNetzkennlinien() {
            if (AktivePumpenkennlinie == null || ViewModel?.StatischerDruckVerlust == null)
                return;

            foreach (var series in _drittelNetzkennlinien) {
                PumpenkennlinienChart.Series.Remove(series);
            }
            _drittelNetzkennlinien.Clear();

            // The two system curves pass through the active curve at one third and two thirds of
            // its largest flow; for a largest flow of 30 that means flows 10 and 20.
            var maxX = AktivePumpenkennlinie.Datenpunkte.Max(x => x.XValue);

            var drittelpunkt1 = CreateScatterLineSeriesToDiagram(CalculateDrittelNetzKennlinie(maxX / 3), Brushes.Green, 1, new DoubleCollection(new double[] {10, 10}));
            _drittelNetzkennlinien.Add(drittelpunkt1);
            PumpenkennlinienChart.Series.Add(drittelpunkt1);

            var drittelpunkt2 = CreateScatterLineSeriesToDiagram(CalculateDrittelNetzKennlinie(maxX / 3 * 2), Brushes.Green, 1, new DoubleCollection(new double[] {10, 10}));
            _drittelNetzkennlinien.Add(drittelpunkt2);
            PumpenkennlinienChart.Series.Add(drittelpunkt2);
        }

        /// <summary>
        /// Only in SpeedStages mode; the level whose ID matches CurrentLevel is drawn thicker and
        /// in colour. SingleOrDefault throws if two curves share that ID.
        /// </summary>
        private void HighlightActiveLevelCharacteristicLine() {
            if (_pumpe.PumpOperationMode != PumpOperationMode.SpeedStages)
                return;

            _aktivePumpenkennlinie = Pumpenkennlinien.SingleOrDefault(p => p.Id == _pumpe.CurrentLevel.ID);

            if (_aktivePumpenkennlinie == null)
                return;

            ((ScatterLineSeries)_aktivePumpenkennlinie.Kennlinie).Stroke = (SolidColorBrush)new BrushConverter().ConvertFromString("#FF5AA4D4");
            ((ScatterLineSeries)_aktivePumpenkennlinie.Kennlinie).StrokeThickness = 2;
        }


        /// <summary>
        /// In VFD mode, draws the constant delta-p path of the max level: a horizontal line at
        /// DeltaP from flow 0 to the crossing with the curve, then the curve's own points beyond
        /// that flow.
        /// </summary>
        private void HighlightActiveLevelDeltaPConstant() {
            if (_pumpe.PumpOperationMode != PumpOperationMode.VFD)
                return;

            if (_aktivePumpenkennlinieDeltaPConstant1 != null) {
                PumpenkennlinienChart.Series.Remove(_aktivePumpenkennlinieDeltaPConstant1);
            }

            if (_aktivePumpenkennlinieDeltaPConstant2 != null) {
                PumpenkennlinienChart.Series.Remove(_aktivePumpenkennlinieDeltaPConstant2);
            }

            // The calculation runs on raw max-level data, because DeltaP is compared with raw head
            // values before any conversion.
            var dataPoints = _pumpe.PhysicalPump.MaxLevel.DataPoints;
            var constP = _pumpe.DeltaP;

            // px1 is the last point above DeltaP and px2 the first point below it. The straight
            // line through these two points gives the crossing flow. Example: (10, 50) and (20,
            // 30) give m = -2 and b = 70, so DeltaP = 40 crosses at x = 15.
            var px1 = dataPoints.LastOrDefault(p => p.Förderhöhe > constP);
            var px2 = dataPoints.FirstOrDefault(p => p.Förderhöhe < constP);

            // If DeltaP lies above or below every point, one neighbour is missing and nothing new
            // is drawn.
            if (px2 != null && px1 != null) {
                var p1 = new ScatterDataPoint { XValue = px1.Volumenstrom, YValue = px1.Förderhöhe };
                var p2 = new ScatterDataPoint { XValue = px2.Volumenstrom, YValue = px2.Förderhöhe };
                var m = CalculateSteigung(p2, p1);
                var b = CaculateYAchsenabschnitt(p1, m);
                var x = (constP - b) / m;

                var schnittpunkt1 = new ScatterDataPoint { XValue = 0, YValue = constP };
                var schnittpunkt2 = new ScatterDataPoint { XValue = x, YValue = constP };

                var items = new List<ScatterDataPoint>();
                items.AddRange(new[] {schnittpunkt1, schnittpunkt2});

                // With the example crossing at x = 15, only the max-level points with flow above
                // 15 follow the horizontal segment.
                var remainingItems = _pumpe.PhysicalPump.MaxLevel.DataPoints.Where(d => d.Volumenstrom > x).ToArray();
                foreach (var pumpCurveItem in remainingItems) {
                    var remainingItem = new ScatterDataPoint { XValue = pumpCurveItem.Volumenstrom, YValue = pumpCurveItem.Förderhöhe };
                    items.Add(remainingItem);
                }

                // Conversion happens only after the crossing is found, so the crossing and DeltaP
                // use the same raw units.
                ConvertScatterDataPoints(items);

                var kennlinie = new Pumpenkennlinie(items);
                kennlinie.Kennlinie.Stroke = (SolidColorBrush)new BrushConverter().ConvertFromString("#FF5AA4D4");
                kennlinie.Kennlinie.StrokeThickness = 2;

                _aktivePumpenkennlinieDeltaPConstant1 = kennlinie.Kennlinie;
                PumpenkennlinienChart.Series.Add(_aktivePumpenkennlinieDeltaPConstant1);

                // A second line series over the same converted points is added as well.
                _aktivePumpenkennlinieDeltaPConstant2 = CreateScatterLineSeriesToDiagram(items, (SolidColorBrush)new BrushConverter().ConvertFromString("#FF5AA4D4"));
                AddScatterLineSerie(_aktivePumpenkennlinieDeltaPConstant2);
            }
        }

        /// <summary>
        /// Converts in place; a null Y value stays null.
        /// </summary>
        private void ConvertScatterDataPoints(IEnumerable<ScatterDataPoint> list) {
            foreach (var point in list) {
                point.XValue = ConvertVolumenstrom(point.XValue);
                point.YValue = point.YValue == null ? (double?)null : ConvertDruckverlust(point.YValue.Value);
            }
        }


        /// <summary>
        /// Dashed major grid lines on both axes, with a Y interval of 2 and a ZIndex of 93.
        /// </summary>
        private void CreateGrid() {
            var grid = new CartesianChartGrid {
                MajorLinesVisibility = GridLineVisibility.XY,
                MajorXLineDashArray = new DoubleCollection(new double[] {5d, 5d}),
                MajorYLineDashArray = new DoubleCollection(new double[] {5d, 5d}),
                MajorYLineInterval = 2,
                ZIndex = 93,
                MajorXLineStyle = (Style)FindResource("GridLineStyle"),
                MajorYLineStyle = (Style)FindResource("GridLineStyle")
            };

            PumpenkennlinienChart.Grid = grid;
        }

        /// <summary>
        /// Scales a pressure quadratically with flow: deltaP1 * (v2 / v1)². For example, 40 at flow
        /// 20 becomes 10 at flow 10 and 0 at flow 0.
        /// </summary>
        private double CalculateDeltaP2(double deltaP1, double v1, double v2) {
            return deltaP1 * Math.Pow(v2 / v1, 2);
        }
        /// <summary>
        /// b = y − m·x for a point on the line; a null YValue makes .Value throw an
        /// InvalidOperationException.
        /// </summary>
        private double CaculateYAchsenabschnitt(ScatterDataPoint p2, double m) {
            return ((p2.YValue - (m * p2.XValue)))!.Value;
        }
        /// <summary>
        /// m = (y2 − y1) / (x2 − x1) in double arithmetic, so two points with equal X give an
        /// infinite or NaN slope.
        /// </summary>
        private double CalculateSteigung(ScatterDataPoint p1, ScatterDataPoint p2) {
            var teilervalue = p2.YValue - p1.YValue;
            var x2x1 = p2.XValue - p1.XValue;
            var m = teilervalue / x2x1;
            return m!.Value;
        }

        /// <summary>
        /// Builds a system curve H(Q) = static + (H0 − static)·(Q / Q0)² through the given point.
        /// With static 0 and point (20, 40): x = 40 and z = 20. The points start at (0, 0) and step
        /// by 0.2 in flow until the head reaches AbsoluteYMax.
        /// </summary>
        private IEnumerable<ScatterDataPoint> CalculateNetzkennlinie(ScatterDataPoint point) {
            var statischerDruckverlust = ViewModel?.StatischerDruckVerlust ?? DruckVerlust.Zero;
            var x = point.YValue - statischerDruckverlust.InHPa;
            var z = point.XValue;

            // A dynamic part under 0.1 in magnitude gives no curve; a negative part of 0.1 or more
            // also ends with an empty collection, because the branch below is skipped.
            if (Math.Abs(x!.Value) < 0.1) {
                return Enumerable.Empty<ScatterDataPoint>();
            }

            var extraDataPoint = new ObservableCollection<ScatterDataPoint>();

            // Both limits are the largest curve value times YFaktor. Enumerable.Max over the
            // curves throws when Pumpenkennlinien is empty.
            AbsoluteYMax = Pumpenkennlinien.Max(p => ((IEnumerable<ScatterDataPoint>)p.Kennlinie.ItemsSource).Max(u => u.YValue))!.Value * YFaktor;
            AbsoluteXMax = Pumpenkennlinien.Max(p => ((IEnumerable<ScatterDataPoint>)p.Kennlinie.ItemsSource).Max(u => u.XValue)) * YFaktor;

            if (x >= 0.1) {
                // The z == 0 check avoids 0 / 0 in CalculateDeltaP2; for any other z the term at
                // flow 0 is 0, so the start point is the static pressure.
                var netzKennlinienSchnittpunktX = statischerDruckverlust.InHPa + (z == 0 ? 0 : CalculateDeltaP2(x.Value, z, 0));

                extraDataPoint.Add(new ScatterDataPoint {XValue = 0, YValue = netzKennlinienSchnittpunktX});

                // The step is 1% of the operating flow; at 0.1 or less (dx ≤ 0.001) only the start
                // point is returned.
                var dx = z / 100;
                double currentX = 0.0;

                if (dx > 0.001) {
                    // With a positive dynamic part the head rises with every step, so the loop
                    // ends. The last point added lies at or just above AbsoluteYMax − 0.001, and
                    // the first loop point repeats the start point at flow 0.
                    while (netzKennlinienSchnittpunktX < AbsoluteYMax - 0.001) {
                        netzKennlinienSchnittpunktX = statischerDruckverlust.InHPa + CalculateDeltaP2(x.Value, z, currentX);
                        extraDataPoint.Add(new ScatterDataPoint {XValue = currentX, YValue = netzKennlinienSchnittpunktX});

                        currentX += dx;
                    }
                }
            }

            return extraDataPoint;
        }

        /// <summary>
        /// Returns a one-point series with 10×10 points and the template named by resourceName; the
        /// caller adds it to the chart.
        /// </summary>
        private ScatterPointSeries CreateScatterPointSeriesToDiagram(double x, double y, string resourceName) {
            ScatterPointSeries serie = new ScatterPointSeries();
            serie.DataPoints.Add(new ScatterDataPoint { XValue = x, YValue = y });
            serie.PointSize = new Size(10, 10);
            serie.PointTemplate = (DataTemplate)FindResource(resourceName);
            return serie;
        }

        private void AddScatterLineSerie(ScatterLineSeries scatterLineSerie) {
            PumpenkennlinienChart.Series.Add(scatterLineSerie);
        }

        /// <summary>
        /// Interpolates the active curve linearly between the nearest points on each side of
        /// xValue. For example, (8, 60) and (12, 40) give m = −5 and b = 100, so y = 50 at x = 10.
        /// First and Last throw if no point lies on one side.
        /// </summary>
        private IEnumerable<ScatterDataPoint> CalculateDrittelNetzKennlinie(double xValue) {
            var dataPoint1 = AktivePumpenkennlinie.Datenpunkte.First(p => p.XValue > xValue);
            var dataPoint2 = AktivePumpenkennlinie.Datenpunkte.Last(p => p.XValue < xValue);

            var m = CalculateSteigung(dataPoint2, dataPoint1);
            var b = CaculateYAchsenabschnitt(dataPoint1, m);
            var y = m * xValue + b;

            return CalculateNetzkennlinie(new ScatterDataPoint {XValue = xValue, YValue = y});
        }

        /// <summary>
        /// Records the chart width and the new X maximum for the image position calculation.
        /// </summary>
        private void NumericalAxis_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e) {
            _pumpenkennlinienChartActualWidthXAxis = PumpenkennlinienChart.ActualWidth;
            _newRangeMaximumXAxis = e.NewRange.Maximum;
        }

        /// <summary>
        /// Records the chart height and the new Y maximum.
        /// </summary>
        private void YAchse_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e) {
            _pumpenkennlinienChartActualHeightYAxis = PumpenkennlinienChart.ActualHeight;
            _newRangeMaximumYAxis = e.NewRange.Maximum;
        }

        /// <summary>
        /// Returns without change until the annotation contains an Image in its visual tree.
        /// </summary>
        public void CalculateProduktbildPosition() {
            var image = FindVisualChild<Image>(CartesianCustomAnnotation1);

            if (image == null)
                return;

            _pumpenkennlinienChartActualWidthXAxis = PumpenkennlinienChart.ActualWidth;
            // Half the image width converted to axis units. For example, a 100 px image on a 600
            // px wide chart with an X maximum of 30 gives 2.5, so the X position is 30 − 2.5 − 0.2
            // = 27.3.
            var calculateImageValue = ((image.ActualWidth / 2 * _newRangeMaximumXAxis) / _pumpenkennlinienChartActualWidthXAxis);
            ProduktbildXPosition = (_newRangeMaximumXAxis - calculateImageValue) - calculateImageValue * 0.08;

            _pumpenkennlinienChartActualHeightYAxis = PumpenkennlinienChart.ActualHeight;
            // A vertical axis maximum of 80 gives 40 here; with a 60 px high image the Y position
            // becomes 20 + 30 = 50.
            var maxValue = ((LinearAxis)(PumpenkennlinienChart.VerticalAxis as LinearAxis)).ActualRange.Maximum / 2;
            ProduktbildYPosition = (maxValue / 2) + image.ActualHeight / 2;
        }

        /// <summary>
        /// Depth-first search over the children of obj, not obj itself. It returns the first match
        /// in child order, or null when the subtree has none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++) {
                var child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is childItem) {
                    return (childItem)child;
                } else {
                    var childOfChild = FindVisualChild<childItem>(child);

                    if (childOfChild != null) {
                        return childOfChild;
                    }
                }
            }

            return null;
        }
    }
}
