/*
 * Backs a dialog that places roof drains on one roof outline. The constructor derives the
 * outline's bounding box, a Y-flipping transform, the sorted component list and the defaults, then
 * activates the first medium. Changing the medium reruns the manual count and the component
 * filter. Automatic placement lays a spaced, inset grid over the bounding box and keeps the points
 * the outline reports as inside; those results are recomputed on every read.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Ui.Wpf.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public class RoofDrainPlacementViewModel : Ui.Wpf.ViewModels.TalrovelDialogViewModel
{
    /// <summary>
    /// Default display order by symbol id; Sort places listed ids in this order and every other id
    /// after them.
    /// </summary>
    private static string[] _orderedSymbolIds =
    [
        "DACHABLAUF_RW_EINTEILIG_SENKRECHT",
        "DACHABLAUF_RW_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_RW_BS_EINTEILIG_SENKRECHT",
        "DACHABLAUF_RW_BS_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_RW_EINTEILIG_WAAGERECHT",
        "DACHABLAUF_RW_ZWEITEILIG_WAAGERECHT",
        "DACHABLAUF",
        "DACHABLAUF_NE_EINTEILIG_SENKRECHT",
        "DACHABLAUF_NE_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_NE_BS_EINTEILIG_SENKRECHT",
        "DACHABLAUF_NE_BS_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_NE_EINTEILIG_WAAGERECHT",
        "DACHABLAUF_NE_ZWEITEILIG_WAAGERECHT",
        "NOTABLAUF",
        "NOTABLAUF_UNTEN",
        "DACHABLAUF_RWDR_EINTEILIG_SENKRECHT",
        "DACHABLAUF_RWDR_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_RWDR_BS_EINTEILIG_SENKRECHT",
        "DACHABLAUF_RWDR_BS_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_RWDR_EINTEILIG_WAAGERECHT",
        "DACHABLAUF_DR",
        "DACHABLAUF_NEDR_EINTEILIG_SENKRECHT",
        "DACHABLAUF_NEDR_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_NEDR_BS_EINTEILIG_SENKRECHT",
        "DACHABLAUF_NEDR_BS_ZWEITEILIG_SENKRECHT",
        "DACHABLAUF_NEDR_EINTEILIG_WAAGERECHT",
        "DACHABLAUF_NEDR_ZWEITEILIG_WAAGERECHT",
        "NOTABLAUF_DR",
        "NOTABLAUF_UNTEN_DR",
    ];
    private double? _abstandZwischenDachabläufenInMeter;
    private string _activeMedium;
    private double? _attikaAbstandInMeter;
    private RoofDrainsPlacement _roofDrainsPlacement;
    /// <summary>
    /// Order Sort actually uses: the constructor argument, or the default list when that argument
    /// is null.
    /// </summary>
    private readonly string[] _symbolIdOrder;

    /// <summary>
    /// Empty name, 20 l/s for both flows, no components and no outline. Without an outline the size
    /// floors at 0.001, so the grid loops never run and RoofPolyLine is never queried.
    /// </summary>
    public RoofDrainPlacementViewModel() : this("", Volumenstrom.FromLtrProSek(20), Volumenstrom.FromLtrProSek(20), [], null)
    {
        
    }

    public int RoofDrainCountForManualPlacement { get; private set; } = 1;

    public RoofDrainPlacementViewModel(string roofName, Volumenstrom? regenwasserAbflussNormal, Volumenstrom? regenwasserAbflussNotentwässerung, ComponentUiData[] componentUiDatas, IRoofPolyLine roofPolyLine, string[] orderedSymbolIds = null)
    {
        _symbolIdOrder = orderedSymbolIds ?? _orderedSymbolIds;

        Medium = Medium.Regenwasser;
        AddRoofDrainCommand = new DelegateCommand<string>(AddRoofDrainFromButton);
        SetActiveMediumCommand = new DelegateCommand<string>(SetActiveMedium);

        RoofName = roofName;
        RegenwasserAbflussNormal = regenwasserAbflussNormal;
        RegenwasserAbflussNotentwässerung = regenwasserAbflussNotentwässerung;
        ComponentUiDatas = Sort(componentUiDatas).ToArray();
        RoofPolyLine = roofPolyLine;

        // A missing outline is treated as an empty point set, so the helpers return their sentinel
        // corners.
        var pointCollection = PointCollection ?? new PointCollection();
        BottomLeftPoint = GetBottomLeftPoint(pointCollection);
        TopRightPoint = GetTopRightPoint(pointCollection);

        MyTransform = new TransformGroup
        {
            Children =
            {
                new ScaleTransform(1.0, -1.0),
                // The translate follows the Y flip, so the lower-left corner lands on the origin.
                new TranslateTransform(OffsetX, -OffsetY)
            }
        };
        // Runs before any medium is active; SetActiveMedium below triggers it again through the
        // ActiveMedium setter.
        UpdateComponentUiDatas();
        // Must be assigned before SetActiveMedium, because the ActiveMedium setter reaches
        // IsNotEntwässerung through UpdateCount, and IsNotEntwässerung searches this array.
        MediumUiDatas =
        [
            new MediumUiData(Medium.Regenwasser, "Regenwasser", "RW", Colors.Blue, false),
            new MediumUiData(Medium.Notwasser, "Notentwässerung", "NE", Color.FromRgb(204, 0, 0), true),
            new MediumUiData(Medium.Druckwasser, "Druckentwässerung", "RWDR", Color.FromRgb(0, 191, 255), false),
            new MediumUiData(Medium.Notdruckwasser, "Not-Druckentwässerung", "NEDR", Colors.Red, true),
        ];
        // Activates "RW", which sets the manual count and filters the components for that
        // abbreviation.
        SetActiveMedium(MediumUiDatas[0].Abbreviation);

        // These setters only raise notifications; the grid is computed when bound properties are
        // read.
        AttikaAbstandInMeter = 10;
        AbstandZwischenAbläufenInMeter = 20;

        UpdateCount();
    }

    public Volumenstrom? MaxAbflussVermögen { get; private set; }

    public MediumUiData[] MediumUiDatas { get; }

    public string RoofName { get; }

    public string Title => $"Dachabläufe platzieren auf \"{RoofName}\"";

    public Volumenstrom? RegenwasserAbflussNormal { get; }

    public Volumenstrom? RegenwasserAbflussNotentwässerung { get; }

    /// <summary>
    /// Per-drain capacity in l/s. Until a value is set, it falls back to 10 for RWDR and NEDR and
    /// to 5 for the other media; once set, the stored value applies to every medium. The setter
    /// stores any value, and UpdateCount treats values below 0.01 separately.
    /// </summary>
    [Range(typeof(double), "1", "30", ErrorMessage = "Der Wert muss zwischen 1 l/s und 30 l/s liegen.")]
    public double MaxAbflussVermögenInLitersPerSecond
    {
        get
        {
            if (MaxAbflussVermögen.HasValue)
                return MaxAbflussVermögen.Value.InLtrProSek;

            return this.ActiveMedium is "RWDR" or "NEDR" ?
                       10 :
                       5;
        }
        set
        {
            MaxAbflussVermögen = Volumenstrom.FromLtrProSek(value);
            UpdateCount();
            OnPropertyChanged(nameof(MaxAbflussVermögenInLitersPerSecond));
        }
    }

    /// <summary>
    /// Inset from the bounding box in metres. Changing it moves the grid, so the automatic count
    /// and both point lists are announced as changed.
    /// </summary>
    [Range(typeof(double), "0,5", "25", ErrorMessage = "Der Wert muss zwischen 0,5 m und 25 m liegen.")]
    [Required(ErrorMessage = "Der Wert muss zwischen 0,5 m und 25 m liegen.")]
    public double? AttikaAbstandInMeter
    {
        get => _attikaAbstandInMeter;
        set
        {
            _attikaAbstandInMeter = value;
            OnPropertyChanged(nameof(AttikaAbstandInMeter));
            OnPropertyChanged(nameof(RoofDrainCountForAutomaticPlacement));
            OnPropertyChanged(nameof(InsertionPoints));
            OnPropertyChanged(nameof(FailedInsertionPoints));
        }
    }

    /// <summary>
    /// Grid spacing in metres. A null or non-positive value makes GetInsertionPoints yield nothing,
    /// because the lifted comparison is false.
    /// </summary>
    [Range(typeof(double), "0,5", "25", ErrorMessage = "Der Wert muss zwischen 0,5 m und 25 m liegen.")]
    [Required(ErrorMessage = "Der Wert muss zwischen 0,5 m und 25 m liegen.")]
    public double? AbstandZwischenAbläufenInMeter
    {
        get => _abstandZwischenDachabläufenInMeter;
        set
        {
            _abstandZwischenDachabläufenInMeter = value;
            OnPropertyChanged(nameof(AbstandZwischenAbläufenInMeter));
            OnPropertyChanged(nameof(RoofDrainCountForAutomaticPlacement));
            OnPropertyChanged(nameof(InsertionPoints));
            OnPropertyChanged(nameof(FailedInsertionPoints));
        }
    }

    /// <summary>
    /// Floored at 0.001. For an empty outline, double.MinValue minus double.MaxValue gives negative
    /// infinity, so the width becomes 0.001 instead.
    /// </summary>
    public double WidthInMeter => Math.Max(0.001, this.TopRightPoint.X - this.BottomLeftPoint.X);

    public double HeightInMeter => Math.Max(0.001, this.TopRightPoint.Y - this.BottomLeftPoint.Y);

    /// <summary>
    /// Both lists rerun the grid and call RoofPolyLine for every point on each read.
    /// </summary>
    public Point[] InsertionPoints => [.. GetInsertionPoints(true)];

    public Point[] FailedInsertionPoints => [.. GetInsertionPoints(false)];

    public PointCollection PointCollection => RoofPolyLine?.GetPointCollection();

    public Point BottomLeftPoint { get; }

    public Point TopRightPoint { get; }

    public ComponentUiData[] ActiveComponentUiDatas { get; private set; }

    /// <summary>
    /// The medium decides both the capacity default and which flow applies, so those are announced
    /// before the count is recomputed and the components are refiltered.
    /// </summary>
    public string ActiveMedium
    {
        get => _activeMedium;
        set
        {
            _activeMedium = value;
            OnPropertyChanged(nameof(ActiveMedium));
            OnPropertyChanged(nameof(MaxAbflussVermögenInLitersPerSecond));
            OnPropertyChanged(nameof(RegenwasserAbfluss));
            UpdateCount();
            UpdateComponentUiDatas();
        }
    }

    public ICommand SetActiveMediumCommand { get; }

    public string SelectedComponentId { get; set; }

    public ICommand AddRoofDrainCommand { get; }

    /// <summary>
    /// Media flagged as emergency in MediumUiDatas (NE and NEDR) use the emergency flow; the others
    /// use the normal flow.
    /// </summary>
    public Volumenstrom? RegenwasserAbfluss => IsNotEntwässerung ? RegenwasserAbflussNotentwässerung : RegenwasserAbflussNormal;

    /// <summary>
    /// An abbreviation missing from MediumUiDatas counts as not emergency.
    /// </summary>
    public bool IsNotEntwässerung => MediumUiDatas.FirstOrDefault(d => d.Abbreviation == ActiveMedium)?.IsNotEntwässerung
                                     ?? false;

    public int RoofDrainCountForAutomaticPlacement => GetInsertionPoints(true).Count();

    public ComponentUiData[] ComponentUiDatas { get; }

    public IRoofPolyLine RoofPolyLine { get; }

    public Medium Medium { get; set; }

    public RoofDrainsPlacement RoofDrainsPlacement
    {
        get => _roofDrainsPlacement;
        set
        {
            _roofDrainsPlacement = value;
            OnPropertyChanged(nameof(RoofDrainsPlacement));
        }
    }

    /// <summary>
    /// Negated bottom-left corner; the translate in MyTransform uses it to move that corner to the
    /// origin.
    /// </summary>
    public double OffsetX => -BottomLeftPoint.X;

    public double OffsetY => -BottomLeftPoint.Y;

    public Transform MyTransform { get; }

    /// <summary>
    /// Centres the grid by splitting the leftover (inner size modulo spacing) between both sides.
    /// Example: width 50, height 30, inset 10 and spacing 20 give an inner area of 30 by 10. The
    /// offsets are 30 % 20 / 2 + 10 = 15 and 10 % 20 / 2 + 10 = 15. x takes 0 and 20 while y takes
    /// only 0, so the points lie at (15, 15) and (35, 15) from the bottom-left corner.
    /// </summary>
    public IEnumerable<Point> GetInsertionPoints(bool inside)
    {
        if (AbstandZwischenAbläufenInMeter > 0)
        {
            double? innerWidth = WidthInMeter - 2 * AttikaAbstandInMeter;
            // A null inset makes these null; an inset larger than half the size makes them
            // negative. Either way, the loop conditions fail at once.
            double? innerHeight = HeightInMeter - 2 * AttikaAbstandInMeter;

            double? offsetX = innerWidth % AbstandZwischenAbläufenInMeter / 2 + AttikaAbstandInMeter;
            double? offsetY = innerHeight % AbstandZwischenAbläufenInMeter / 2 + AttikaAbstandInMeter;

            for (double y = 0; y <= innerHeight; y += AbstandZwischenAbläufenInMeter.Value)
            {
                for (double x = 0; x <= innerWidth; x += AbstandZwischenAbläufenInMeter.Value)
                {
                    var point = new Point(BottomLeftPoint.X + offsetX.Value + x, BottomLeftPoint.Y + offsetY.Value + y);
                    if (RoofPolyLine.IsPointInside(point))
                    {
                        if (inside)
                            yield return point;
                    }
                    else if (!inside)
                    {
                        yield return point;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlisted ids get int.MaxValue. Because OrderBy is stable, they keep their input order after
    /// the listed ones.
    /// </summary>
    private IEnumerable<ComponentUiData> Sort(ComponentUiData[] componentUiDatas)
    {
        return componentUiDatas.OrderBy(
            d =>
            {
                int index = Array.IndexOf(_symbolIdOrder, d.ComponentId);
                return index == -1 ?
                           int.MaxValue :
                           index;
            });
    }

    /// <summary>
    /// Component-wise minimum, which need not be a vertex. An empty collection returns
    /// (double.MaxValue, double.MaxValue).
    /// </summary>
    private static Point GetBottomLeftPoint(PointCollection collection)
    {
        double minX = double.MaxValue;
        double minY = double.MaxValue;

        foreach (Point point in collection)
        {
            if (point.X < minX)
                minX = point.X;
            if (point.Y < minY)
                minY = point.Y;
        }

        return new Point(minX, minY);
    }

    /// <summary>
    /// Component-wise maximum; an empty collection returns (double.MinValue, double.MinValue).
    /// </summary>
    private static Point GetTopRightPoint(PointCollection collection)
    {
        double maxX = double.MinValue;
        double maxY = double.MinValue;

        foreach (Point point in collection)
        {
            if (point.X > maxX)
                maxX = point.X;
            if (point.Y > maxY)
                maxY = point.Y;
        }

        return new Point(maxX, maxY);
    }

    /// <summary>
    /// Keeps the components whose Layers contain the active abbreviation. The selection survives if
    /// it is still present; otherwise it falls back to the first remaining id, or to "" when none
    /// remain. IsChecked is then true only for the selected id.
    /// </summary>
    private void UpdateComponentUiDatas()
    {
        ActiveComponentUiDatas = ComponentUiDatas
            .Where(d => d.Layers.Contains(ActiveMedium))
            .ToArray();

        if (ActiveComponentUiDatas.FirstOrDefault(componentUiData => componentUiData.ComponentId.Equals(SelectedComponentId)) == null)
        {
            SelectedComponentId = ActiveComponentUiDatas.FirstOrDefault()?.ComponentId ?? "";
        }

        foreach (var componentUiData in ActiveComponentUiDatas)
        {
            componentUiData.IsChecked = componentUiData.ComponentId.Equals(SelectedComponentId);
        }

        OnPropertyChanged(nameof(ActiveComponentUiDatas));
    }

    /// <summary>
    /// The setter runs first, so the count and the filter use the new medium; after that, only the
    /// matching medium is marked checked.
    /// </summary>
    private void SetActiveMedium(string medium)
    {
        ActiveMedium = medium;

        foreach (var mediumUiData in MediumUiDatas)
        {
            mediumUiData.IsChecked = mediumUiData.Abbreviation.Equals(ActiveMedium);
        }
    }

    /// <summary>
    /// Only stores the id; IsChecked flags change only in UpdateComponentUiDatas.
    /// </summary>
    private void AddRoofDrainFromButton(string componentId)
    {
        SelectedComponentId = componentId;
    }

    /// <summary>
    /// Flow divided by per-drain capacity, rounded up. For example, 23 l/s at 5 l/s gives ceil(4.6)
    /// = 5, and the constructor defaults give 20 / 5 = 4 for RW. A null flow, or a capacity below
    /// 0.01, yields 1 and avoids dividing by zero.
    /// </summary>
    private void UpdateCount()
    {
        if (RegenwasserAbfluss is null)
            RoofDrainCountForManualPlacement = 1;
        else if (MaxAbflussVermögenInLitersPerSecond < .01)
            RoofDrainCountForManualPlacement = 1;
        else
            RoofDrainCountForManualPlacement = (int)Math.Ceiling(RegenwasserAbfluss.Value.InLtrProSek / MaxAbflussVermögenInLitersPerSecond);

        OnPropertyChanged(nameof(RoofDrainCountForManualPlacement));
    }

    /// <summary>
    /// Fixed display data for one medium plus a mutable IsChecked flag, which SetActiveMedium sets.
    /// </summary>
    public class MediumUiData
    {
        public MediumUiData(Medium medium, string description, string abbreviation, Color color,
                            bool isNotEntwässerung)
        {
            Medium = medium;
            Description = description;
            Abbreviation = abbreviation;
            Color = color;
            IsNotEntwässerung = isNotEntwässerung;
        }

        public Medium Medium { get; }

        public string Description { get; }

        public string Abbreviation { get; }

        public Color Color { get; }

        public bool IsNotEntwässerung { get; }

        public bool IsChecked { get; set; }
    }
}
