/*
 * Draws the circulation pressure-loss chart from six bindable inputs: the sections, pump pressure
 * difference, total pipe length, maximum rest pressure, circulation flow and mode. Any change to
 * the first five builds a fresh CirculationPressureLossCurveViewModel as DataContext. That view
 * model gets a callback that writes SelectedSection and a delegate for the current chart width. A
 * click on the lower chart is turned into a flow-path x value and mapped to a section by the view
 * model. Trackball moves look up the per-cause losses at the nearest plotted x and publish them as
 * formatted strings through INotifyPropertyChanged. Component images sit on a Canvas laid over the
 * lower chart and are rebuilt after every chart UI update.
 */
namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Shared.UI.Common;
using Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve.ViewModels;

/// <summary>
/// Interaction logic for CirculationPressureLossCurveControl.xaml
/// </summary>
public partial class CirculationPressureLossCurveControl : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// All five data properties share PressureLossCurveChanged, so setting any one of them rebuilds
    /// the whole view model. Setting them one after another rebuilds it each time, and while
    /// PressureLossSections is null the DataContext is cleared instead.
    /// </summary>
    public static readonly DependencyProperty PressureLossSectionsProperty =
        DependencyProperty.Register(
            nameof(PressureLossSections),
            typeof(IEnumerable<PressureLossSection>),
            typeof(CirculationPressureLossCurveControl),
            new PropertyMetadata(PressureLossCurveChanged));

    public static readonly DependencyProperty PumpendruckDifferenzProperty =
        DependencyProperty.Register(
            nameof(PumpendruckDifferenz),
            typeof(DruckVerlust),
            typeof(CirculationPressureLossCurveControl),
            new PropertyMetadata(PressureLossCurveChanged));

    public static readonly DependencyProperty GesamtLeitungsLängeProperty =
        DependencyProperty.Register(
            nameof(GesamtLeitungsLänge),
            typeof(Länge),
            typeof(CirculationPressureLossCurveControl),
            new PropertyMetadata(PressureLossCurveChanged));

    public static readonly DependencyProperty MaximalerRuheDruckProperty =
        DependencyProperty.Register(
            nameof(MaximalerRuheDruck),
            typeof(Druck),
            typeof(CirculationPressureLossCurveControl),
            new PropertyMetadata(PressureLossCurveChanged));

    public static readonly DependencyProperty ZirkulationsVolumenstromProperty =
        DependencyProperty.Register(
            nameof(ZirkulationsVolumenstrom),
            typeof(Volumenstrom),
            typeof(CirculationPressureLossCurveControl),
            new PropertyMetadata(PressureLossCurveChanged));

    /// <summary>
    /// Selection runs both ways. The view model calls the callback passed in Refresh, which sets
    /// this property, and OnSelectedSectionChanged then passes the new value back through
    /// OnSelectedTeilstreckeChanged.
    /// </summary>
    public static readonly DependencyProperty SelectedSectionProperty =
        DependencyProperty.Register(
            nameof(SelectedSection),
            typeof(PressureLossSection),
            typeof(CirculationPressureLossCurveControl), new FrameworkPropertyMetadata(null, OnSelectedSectionChanged));

    /// <summary>
    /// Registered under the name "Mode" with default Mode.PwhC. A change does not rebuild the view
    /// model; ModeChanged only calls RefreshMode on the current one. The mode value is otherwise
    /// read only when Refresh constructs a view model.
    /// </summary>
    public static readonly DependencyProperty BetriebsFallProperty =
        DependencyProperty.Register(
            nameof(Mode),
            typeof(Mode),
            typeof(CirculationPressureLossCurveControl), new FrameworkPropertyMetadata(Mode.PwhC, ModeChanged));

    private List<WertePaar>? _selectedTeilstreckeSection;

    public CirculationPressureLossCurveControl()
    {
        this.InitializeComponent();

        // This also fires when Refresh assigns a new view model, so every view model it creates
        // receives the palette.
        this.DataContextChanged += this.CirculationPressureLossCurveControl_DataContextChanged;
    }

    private void CirculationPressureLossCurveControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (this.ViewModel != null)
        {
            // TryFindResource yields null when the key is not found, and the cast then passes null
            // on as the palette. A resource of another type makes the cast throw
            // InvalidCastException.
            this.ViewModel.ChartPalette = (ChartPalette)this.TryFindResource("TalrovelPalette2022");
        }
    }

    /// <summary>
    /// Null when DataContext is null or is not this view model type, so callers check it before
    /// use.
    /// </summary>
    public CirculationPressureLossCurveViewModel? ViewModel => this.DataContext as CirculationPressureLossCurveViewModel;

    public IEnumerable<PressureLossSection>? PressureLossSections
    {
        get => (IEnumerable<PressureLossSection>)this.GetValue(PressureLossSectionsProperty);
        set => this.SetValue(PressureLossSectionsProperty, value);
    }

    public DruckVerlust PumpendruckDifferenz
    {
        get => (DruckVerlust)this.GetValue(PumpendruckDifferenzProperty);
        set => this.SetValue(PumpendruckDifferenzProperty, value);
    }

    public Länge GesamtLeitungsLänge
    {
        get => (Länge)this.GetValue(GesamtLeitungsLängeProperty);
        set => this.SetValue(GesamtLeitungsLängeProperty, value);
    }

    public Druck MaximalerRuheDruck
    {
        get => (Druck)this.GetValue(MaximalerRuheDruckProperty);
        set => this.SetValue(MaximalerRuheDruckProperty, value);
    }

    public Volumenstrom ZirkulationsVolumenstrom
    {
        get => (Volumenstrom)this.GetValue(ZirkulationsVolumenstromProperty);
        set => this.SetValue(ZirkulationsVolumenstromProperty, value);
    }

    private static void OnSelectedSectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var instance = (CirculationPressureLossCurveControl)d;
        // Does nothing while no view model is attached.
        instance.ViewModel?.OnSelectedTeilstreckeChanged(instance.SelectedSection);
    }

    public PressureLossSection? SelectedSection
    {
        get => (PressureLossSection)this.GetValue(SelectedSectionProperty);
        set => this.SetValue(SelectedSectionProperty, value);
    }

    public Mode Mode
    {
        get => (Mode)this.GetValue(BetriebsFallProperty);
        set => this.SetValue(BetriebsFallProperty, value);
    }

    private static void ModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var instance = d as CirculationPressureLossCurveControl;
        if (instance?.DataContext is CirculationPressureLossCurveViewModel viewModel)
        {
            // Without a view model as DataContext the mode change is not forwarded; the next
            // Refresh passes the current Mode to the new view model.
            viewModel.RefreshMode();
        }
    }

    private static void PressureLossCurveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var instance = (CirculationPressureLossCurveControl)d;
        instance?.Refresh();
    }

    /// <summary>
    /// The axis titles are formatted again on every call, so they pick up the unit that each
    /// globalizer reports at that moment.
    /// </summary>
    private void Refresh()
    {
        this.HorizontalAxisParabolicDiagram.Title = string.Format(
            Properties.Resources.Druckverlauf_VolumenstromInLtrProH,
            VolumenstromLhGlobalizer.Global.Unit);

        this.VerticalAxisParabolicDiagram.Title = string.Format(
            Properties.Resources.Druckverlauf_DruckIn_hPa,
            DruckverlustHPaGlobalizer.Global.Unit);

        this.HorizontalAxisPressureLossDiagram.Title = string.Format(
            Properties.Resources.Druckverlauf_AbgewickelteFließweglänge,
            LängeMGlobalizer.Global.Unit);

        this.VerticalAxisPressureLossDiagram.Title = string.Format(
            Properties.Resources.Druckverlauf_DruckIn_hPa,
            DruckverlustHPaGlobalizer.Global.Unit);

        if (this.PressureLossSections != null)
        {
            // GetDiagramWidth is passed as a delegate, so the view model can read the width
            // whenever it needs it instead of receiving a value fixed at construction.
            this.DataContext = new CirculationPressureLossCurveViewModel(
                this.PressureLossSections,
                this.PumpendruckDifferenz,
                this.GesamtLeitungsLänge,
                this.MaximalerRuheDruck,
                this.ZirkulationsVolumenstrom,
                section => { this.SelectedSection = section; },
                this.GetDiagramWidth,
                this.Mode);
        }
        else
        {
            this.DataContext = null;
        }

        // This call returns early while the chart is not laid out.
        // DruckverlaufDiagramm_OnUIUpdated places the images once the chart renders.
        this.RefreshComponentImages();
    }

    /// <summary>
    /// Before layout ActualWidth is 0 or NaN, so any width below 50 falls back to 800. For example,
    /// a width of 30 gives 800 and a width of 620 gives 620.
    /// </summary>
    private double GetDiagramWidth()
    {
        if (double.IsNaN(this.DruckverlaufDiagramm.ActualWidth) || this.DruckverlaufDiagramm.ActualWidth < 50)
        {
            return 800;
        }

        return this.DruckverlaufDiagramm.ActualWidth;
    }

    public List<WertePaar>? SelectedTeilstreckeSection
    {
        get => this._selectedTeilstreckeSection;
        set
        {
            this._selectedTeilstreckeSection = value;
            this.OnPropertyChanged(nameof(this.SelectedTeilstreckeSection));
        }
    }

    public List<DruckverlustZuordung> AbsoluteDruckverlusteAnPosition { get; set; }

    private string _druckverlustAusEinzelwiderständenAnPosition;

    private string? _druckVerlustAusStrömungsteilernAnPosition;

    private string? _druckVerlustAusRückflussverhinderernAnPosition;

    private string _druckverlustAusRohrreibungAnPosition;

    private string? _druckverlustAusApparatenAnPosition;

    private string? _druckverlustAusReguliereinrichtungenAnPosition;

    /// <summary>
    /// The six loss-value properties raise PropertyChanged only when the text actually changes.
    /// Their Beschreibung companions are plain auto-properties with no notification of their own.
    /// </summary>
    public virtual string? DruckverlustAusApparatenAnPosition
    {
        get => this._druckverlustAusApparatenAnPosition;
        set
        {
            if (value == this._druckverlustAusApparatenAnPosition)
            {
                return;
            }

            this._druckverlustAusApparatenAnPosition = value;
            this.OnPropertyChanged(nameof(this.DruckverlustAusApparatenAnPosition));
        }
    }

    /// <summary>
    /// Bindings see the Beschreibung properties only through the all-properties notification raised
    /// at the end of UpdateTooltipData.
    /// </summary>
    public virtual string? DruckverlustAusApparatenAnPositionBeschreibung { get; set; }

    public virtual string DruckverlustAusRohrreibungAnPositionBeschreibung { get; set; }

    public virtual string DruckverlustAusRohrreibungAnPosition
    {
        get => this._druckverlustAusRohrreibungAnPosition;
        set
        {
            if (value == this._druckverlustAusRohrreibungAnPosition)
            {
                return;
            }

            this._druckverlustAusRohrreibungAnPosition = value;
            this.OnPropertyChanged(nameof(this.DruckverlustAusRohrreibungAnPosition));
        }
    }

    public virtual string? DruckVerlustAusStrömungsteilernAnPositionBeschreibung { get; set; }

    public virtual string? DruckVerlustAusRückflussverhinderernAnPositionBeschreibung { get; set; }

    public virtual string DruckverlustAusEinzelwiderständenAnPosition
    {
        get => this._druckverlustAusEinzelwiderständenAnPosition;
        set
        {
            if (value == this._druckverlustAusEinzelwiderständenAnPosition)
            {
                return;
            }

            this._druckverlustAusEinzelwiderständenAnPosition = value;
            this.OnPropertyChanged(nameof(this.DruckverlustAusEinzelwiderständenAnPosition));
        }
    }

    public virtual string DruckverlustAusEinzelwiderständenAnPositionBeschreibung { get; set; }

    public virtual string? DruckVerlustAusStrömungsteilernAnPosition
    {
        get => this._druckVerlustAusStrömungsteilernAnPosition;
        set
        {
            if (value == this._druckVerlustAusStrömungsteilernAnPosition)
            {
                return;
            }

            this._druckVerlustAusStrömungsteilernAnPosition = value;
            this.OnPropertyChanged(nameof(this.DruckVerlustAusStrömungsteilernAnPosition));
        }
    }

    public virtual string? DruckverlustAusRückflussverhinderernAnPosition
    {
        get => this._druckVerlustAusRückflussverhinderernAnPosition;
        set
        {
            if (value == this._druckVerlustAusRückflussverhinderernAnPosition)
            {
                return;
            }

            this._druckVerlustAusRückflussverhinderernAnPosition = value;
            this.OnPropertyChanged(nameof(this.DruckverlustAusRückflussverhinderernAnPosition));
        }
    }

    public virtual string? DruckverlustAusReguliereinrichtungenAnPosition
    {
        get => this._druckverlustAusReguliereinrichtungenAnPosition;
        set
        {
            if (value == this._druckverlustAusReguliereinrichtungenAnPosition)
            {
                return;
            }

            this._druckverlustAusReguliereinrichtungenAnPosition = value;
            this.OnPropertyChanged(nameof(this.DruckverlustAusReguliereinrichtungenAnPosition));
        }
    }

    public virtual string? DruckverlustAusReguliereinrichtungenAnPositionBeschreibung { get; set; }

    /// <summary>
    /// Uses the X value of the nearest plotted point, not the mouse position, so the tooltip values
    /// snap to the points the view model produced. Nothing changes while no point is near.
    /// </summary>
    private void ChartTrackBallBehaviorOnTrackInfoUpdated(object sender, TrackBallInfoEventArgs e)
    {
        if (e.Context.ClosestDataPoint != null)
        {
            // The cast expects the closest point to be a ScatterDataPoint; any other point type
            // throws InvalidCastException.
            double position = ((ScatterDataPoint)e.Context.ClosestDataPoint.DataPoint).XValue;

            // Update data based on the position

            this.UpdateTooltipData(position);
        }
    }

    private void DruckverlaufDiagramm_MouseDown(object sender, MouseButtonEventArgs e)
    {
        if (this.ViewModel == null)
        {
            return;
        }

        // ConvertPointToData turns the pixel into axis values. FirstValue is the horizontal one,
        // the flow-path length.
        var xy = e.GetPosition(this.DruckverlaufDiagramm);
        var y = this.DruckverlaufDiagramm.ConvertPointToData(xy);
        var section = this.ViewModel.TryGetTeilstreckeFromXvalue((double)y.FirstValue);

        // A click outside every section leaves the selection as it was.
        if (section != null)
        {
            this.ViewModel.SetSelectedTeilstrecke(section);
        }
    }

    /// <summary>
    /// Positions are doubles, so an entry matches when it lies within 0.001 of the given position.
    /// For example, 12.3456 matches an entry at 12.3459 (difference 0.0003) but not one at 12.347
    /// (difference 0.0014).
    /// </summary>
    private void UpdateTooltipData(double position)
    {
        var viewmodel = this.DataContext as CirculationPressureLossCurveViewModel;

        // Returns when there is no view model or no entry at this position. After this check, each
        // of the six kinds must have an entry at the matched position, because First throws
        // InvalidOperationException for a missing kind.
        if (viewmodel?.AbsoluteDruckverlusteAnPosition.FirstOrDefault(dv => Math.Abs(dv.Position - position) < 0.001) == null)
        {
            return;
        }

        var apparat = viewmodel.AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Apparat);
        var rohr = viewmodel.AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Rohrreibung);
        var einzel = viewmodel.AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Einzelwiderstand);
        var regulier = viewmodel.AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Reguliereinrichtungen);
        var strömungsteiler = viewmodel.AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Strömungsteiler);
        var rückfluss = viewmodel.AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Rückflussverhinderer);

        // Each raw loss is turned into hPa display text before it is stored, and each label gets
        // ": " appended.
        this.DruckverlustAusApparatenAnPosition = GetDruckVerlustDisplayString(apparat.DruckVerlust);
        this.DruckverlustAusApparatenAnPositionBeschreibung = Properties.Resources.Druckverlauf_AusApparaten + ": ";
        this.DruckverlustAusRohrreibungAnPosition = GetDruckVerlustDisplayString(rohr.DruckVerlust);
        this.DruckverlustAusRohrreibungAnPositionBeschreibung = Properties.Resources.Druckverlauf_AusRohrreibung + ": ";
        this.DruckverlustAusEinzelwiderständenAnPosition = GetDruckVerlustDisplayString(einzel.DruckVerlust);
        this.DruckverlustAusEinzelwiderständenAnPositionBeschreibung = Properties.Resources.Druckverlauf_AusEinzelwiderständen + ": ";
        this.DruckVerlustAusStrömungsteilernAnPosition = GetDruckVerlustDisplayString(strömungsteiler.DruckVerlust);
        this.DruckVerlustAusStrömungsteilernAnPositionBeschreibung = Properties.Resources.Druckverlauf_AusStrömungsteilern + ": ";
        this.DruckverlustAusRückflussverhinderernAnPosition = GetDruckVerlustDisplayString(rückfluss.DruckVerlust);
        this.DruckVerlustAusRückflussverhinderernAnPositionBeschreibung = Properties.Resources.Druckverlauf_AusRückflussverhinderern + ": ";
        this.DruckverlustAusReguliereinrichtungenAnPosition = GetDruckVerlustDisplayString(regulier.DruckVerlust);
        this.DruckverlustAusReguliereinrichtungenAnPositionBeschreibung = Properties.Resources.Druckverlauf_AusReguliereinrichtungen + ": ";
        // An empty property name tells WPF bindings that every property changed. This is how the
        // Beschreibung properties, which raise nothing themselves, reach the view.
        this.OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Walks the sections in order and keeps a running start x from GetLengthValue. An image sits
    /// at that start plus half the section length for ImagePlacement.middle, or plus the full
    /// length otherwise. For example, with the globalizer reporting meters, a 10 m section followed
    /// by a 4 m middle-placed one puts the image at x = 12.
    /// </summary>
    private void RefreshComponentImages()
    {
        if (this.PressureLossSections == null || !this.PressureLossSections.Any())
        {
            return;
        }

        // ConvertDataToPoint needs a laid-out chart. An ActualHeight of 0 means layout has not
        // happened yet.
        if (this.DruckverlaufDiagramm.ActualHeight == 0)
        {
            return; // Control not rendered yet
        }

        double length = 0;
        // Clearing first matters because this runs after every chart UI update; without it, images
        // would pile up on each pass.
        this.Canvas.Children.Clear();

        foreach (var section in this.PressureLossSections)
        {
            // Sections without an image still add their length further down, so later images stay
            // at the right x.
            if (section.ComponentImage != null)
            {
                var xValue = length +
                    (section.ImagePlacement == ImagePlacement.middle ?
                         this.GetLengthValue(section.Length) / 2 :
                         this.GetLengthValue(section.Length));
                // y = 0 is passed only to complete the data tuple, since the images are pinned to
                // the canvas top. The chart-space point is then mapped into Canvas coordinates;
                // both share grid row 1, and ZIndex 1 draws the images above the chart.
                var value = this.DruckverlaufDiagramm.ConvertDataToPoint(new DataTuple(xValue, 0));
                var position = this.DruckverlaufDiagramm.TransformToVisual(this.Canvas).Transform(value);

                Image componentImage = new Image() { Source = section.ComponentImage, Height = 30, Width = 30 };

                this.Canvas.Children.Add(componentImage);
                // Subtracting half of the 30-pixel width centres the image on the computed x.
                Canvas.SetLeft(componentImage, position.X - 15);
                Canvas.SetTop(componentImage, 0);
            }

            length += this.GetLengthValue(section.Length);
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void DruckverlaufDiagramm_OnUIUpdated(object sender, EventArgs e)
    {
        // Re-placing the images on each chart update keeps them aligned with the horizontal axis
        // after a resize or a data change.
        this.RefreshComponentImages();
    }

    /// <summary>
    /// Builds a DruckverlustHPaGlobalizer around a local DruckVerlust, reached through getter and
    /// setter lambdas. It assigns the raw number through DoubleValue and returns the globalizer's
    /// text, so tooltip values share that globalizer's formatting.
    /// </summary>
    private static string GetDruckVerlustDisplayString(double druckverlust)
    {
        var dv = default(DruckVerlust);
        var globalizer = new DruckverlustHPaGlobalizer(() => dv, v => dv = v) { DoubleValue = druckverlust };
        return globalizer.ToString();
    }

    /// <summary>
    /// Returns the length in the unit of LängeMGlobalizer.Global, the same globalizer whose unit
    /// appears in the horizontal axis title.
    /// </summary>
    private double GetLengthValue(Länge length)
    {
        return LängeMGlobalizer.Global.GetDoubleValue(length);
    }

}
