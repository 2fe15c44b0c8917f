/*
 * Backs a dialog for placing drains on one drainage area. It derives a bounding box and a flipped
 * display transform from the area's outline, offers drainage layers to choose from, and narrows
 * the component list to the active layer. The manual drain count is the active layer's runoff
 * divided by the per-drain capacity, rounded up. The automatic placement is a grid inside the
 * bounding box, inset by AttikaAbstandViewModel and spaced by AbstandZwischenAbläufenViewModel,
 * with each point tested against the outline. Changing the layer, capacity or distances recomputes
 * or re-announces these derived values through property-change notifications, and the indexer
 * reports range errors for the three inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;

public class DrainPlacementViewModel : TalrovelDialogViewModel
{
    /// <summary>
    /// Backing field of AbstandZwischenAbläufenViewModel, despite the different name; the
    /// constructor sets it to 20 m.
    /// </summary>
    private Länge? _abstandZwischenDachabläufenViewModel;

    private string _activeLayer;

    private Länge? _attikaAbstandViewModel;

    private DrainsPlacement _drainsPlacement;

    /// <summary>
    /// Uses an empty name, no components, no outline and 20 L/s for both flows. Without an outline
    /// the bounding box is inverted, so with the default distances the grid loops in
    /// GetInsertionPointsInMeter run zero times.
    /// </summary>
    public DrainPlacementViewModel()
        : this("", Volumenstrom.FromLtrProSek(20.0), Volumenstrom.FromLtrProSek(20.0), Array.Empty<ComponentUiData>(), null, showFreiflächenLayer: false)
    {
    }

    /// <summary>
    /// Starts at 1 and is recomputed by UpdateCount whenever the active layer or the capacity
    /// changes.
    /// </summary>
    public int DrainCountForManualPlacement { get; private set; } = 1;

    public DrainPlacementViewModel(string entwässerungsflächenName, Volumenstrom? regenwasserAbflussNormal,
        Volumenstrom? regenwasserAbflussNotentwässerung, ComponentUiData[] componentUiDatas,
        IEntwässerungsflächePolyLine entwässerungsflächePolyLine, bool showFreiflächenLayer)
    {
        // The command parameter is the component id, which only becomes the current selection.
        AddDrainCommand = new DelegateCommand<string>(AddDrainFromButton);
        SetActiveLayerCommand = new DelegateCommand<string>(SetActiveLayer);

        EntwässerungsflächenName = entwässerungsflächenName;
        RegenwasserAbflussNormal = regenwasserAbflussNormal;
        RegenwasserAbflussNotentwässerung = regenwasserAbflussNotentwässerung;
        ComponentUiDatas = componentUiDatas;
        EntwässerungsflächePolyLine = entwässerungsflächePolyLine;
        // The bounding box is computed once here from the outline and never updated. A null
        // outline is treated as an empty one.
        PointCollection collection = this.PointCollection ?? new PointCollection();
        BottomLeftPointInMeter = GetBottomLeftPoint(collection);
        TopRightPointInMeter = GetTopRightPoint(collection);
        // Flips y and shifts so that the bounding box's lower-left corner lands at the origin. For
        // example, with minimum corner (2, 3), the point (5, 7) becomes (5, -7) and then (3, -4),
        // so larger y values go upward on screen.
        TransformGroup transformGroup = new TransformGroup();
        transformGroup.Children.Add(new ScaleTransform(1.0, -1.0));
        double x = 0.0 - BottomLeftPointInMeter.X;
        double y = BottomLeftPointInMeter.Y;
        transformGroup.Children.Add(new TranslateTransform(x, y));
        MyTransform = transformGroup;
        // ActiveLayer is not set yet at this point; SetActiveLayer below runs this again for the
        // first layer.
        UpdateComponentUiDatas();

        // The single-layer set has no layer flagged as emergency drainage. In the four-layer set,
        // NE and NEDR select the Notentwässerung flow.
        if (showFreiflächenLayer)
        {
            LayerUiDatas = new LayerUiData[1]
            {
                new LayerUiData("RW_G", "RW-G", Resources.DrainPlacement_Layer_Regenwasser_Grundleitung,
                    SelectionColors.RegenwasserGrundleitungsColor,
                    isNotEntwässerung: false)
            };
        }
        else
        {
            LayerUiDatas = new LayerUiData[4]
            {
                new LayerUiData("RW", "RW", Resources.DrainPlacement_Layer_Regenwasser,
                    SelectionColors.RegenwasserColor, isNotEntwässerung: false),
                new LayerUiData("NE", "NE", Resources.DrainPlacement_Layer_Notentwässerung,
                    SelectionColors.NotEntleerungsColor, isNotEntwässerung: true),
                new LayerUiData("RWDR", "RWDR", Resources.DrainPlacement_Layer_Druckentwässerung,
                    SelectionColors.RegenwasserDruckentwässerungsColor, isNotEntwässerung: false),
                new LayerUiData("NEDR", "NEDR", Resources.DrainPlacement_Layer_Not_Druckentwässerung,
                    SelectionColors.NotEntleerungsDruckentwässerungsColor, isNotEntwässerung: true)
            };
        }

        // Goes through the ActiveLayer setter, which also fills the component list and the manual
        // count.
        SetActiveLayer(LayerUiDatas[0].LayerId);
        // Both defaults lie inside the 0.5 to 25 m range that the indexer checks.
        AttikaAbstandViewModel = Länge.FromMeter(10.0);
        AbstandZwischenAbläufenViewModel = Länge.FromMeter(20.0);
        UpdateCount();
    }

    /// <summary>
    /// Stays null until the user enters a capacity. Once set, it is kept across every later layer
    /// change instead of the layer defaults.
    /// </summary>
    public Volumenstrom? MaxAbflussVermögen { get; private set; }

    public LayerUiData[] LayerUiDatas { get; }

    public string EntwässerungsflächenName { get; }

    public string Title => string.Format(Resources.DrainPlacement_Title, EntwässerungsflächenName);

    public Volumenstrom? RegenwasserAbflussNormal { get; }

    public Volumenstrom? RegenwasserAbflussNotentwässerung { get; }

    /// <summary>
    /// Returns a range message for the three inputs and defers to the base for all other names. A
    /// null distance passes these checks, because lifted comparisons on a null Länge? yield false.
    /// </summary>
    public override string this[string columnName]
    {
        get
        {
            switch (columnName)
            {
                case "MaxAbflussVermögenViewModel":
                    if (MaxAbflussVermögenViewModel < Volumenstrom.FromLtrProSek(1.0) || MaxAbflussVermögenViewModel > Volumenstrom.FromLtrProSek(30.0))
                    {
                        return string.Format(Resources.DrainPlacement_Validation_Range,
                            Volumenstrom.FromLtrProSek(1.0).GetGlobalDisplayStringInLs(), Volumenstrom.FromLtrProSek(30.0).GetGlobalDisplayStringInLs());
                    }

                    break;
                case "AttikaAbstandViewModel":
                    if (AttikaAbstandViewModel < Länge.FromMeter(0.5) || AttikaAbstandViewModel > Länge.FromMeter(25.0))
                    {
                        return string.Format(Resources.DrainPlacement_Validation_Range,
                            Länge.FromMeter(0.5).GetGlobalDisplayStringInM(), Länge.FromMeter(25.0).GetGlobalDisplayStringInM());
                    }

                    break;
                case "AbstandZwischenAbläufenViewModel":
                    if (AbstandZwischenAbläufenViewModel < Länge.FromMeter(0.5) || AbstandZwischenAbläufenViewModel > Länge.FromMeter(25.0))
                    {
                        return string.Format(Resources.DrainPlacement_Validation_Range,
                            Länge.FromMeter(0.5).GetGlobalDisplayStringInM(), Länge.FromMeter(25.0).GetGlobalDisplayStringInM());
                    }

                    break;
            }

            return base[columnName];
        }
    }

    /// <summary>
    /// Without an explicit entry it defaults to 10 L/s on the pressure layers RWDR and NEDR and to
    /// 5 L/s on every other layer. The getter therefore changes with ActiveLayer, which is why that
    /// setter raises this property's notification.
    /// </summary>
    public Volumenstrom MaxAbflussVermögenViewModel
    {
        get
        {
            if (MaxAbflussVermögen.HasValue)
            {
                return MaxAbflussVermögen.Value;
            }

            if (ActiveLayer == "RWDR" || ActiveLayer == "NEDR")
            {
                return Volumenstrom.FromLtrProSek(10.0);
            }

            return Volumenstrom.FromLtrProSek(5.0);
        }
        set
        {
            MaxAbflussVermögen = value;
            // Recomputes the manual count before notifying, so bindings read the new count.
            UpdateCount();
            OnPropertyChanged("MaxAbflussVermögenViewModel");
        }
    }

    [Required(ErrorMessageResourceType = typeof(Resources),
        ErrorMessageResourceName = "DrainPlacement_Validation_Value_is_required")]
    public Länge? AttikaAbstandViewModel
    {
        get
        {
            return _attikaAbstandViewModel;
        }
        // The count and both point sets are computed on every read, so raising their notifications
        // is the only refresh they get.
        set
        {
            _attikaAbstandViewModel = value;
            OnPropertyChanged("AttikaAbstandViewModel");
            OnPropertyChanged("DrainCountForAutomaticPlacement");
            OnPropertyChanged("InsertionPoints");
            OnPropertyChanged("FailedInsertionPoints");
        }
    }

    [Required(ErrorMessageResourceType = typeof(Resources),
        ErrorMessageResourceName = "DrainPlacement_Validation_Value_is_required")]
    public Länge? AbstandZwischenAbläufenViewModel
    {
        get
        {
            return _abstandZwischenDachabläufenViewModel;
        }
        // Same notification set as AttikaAbstandViewModel, since both distances feed the same
        // grid.
        set
        {
            _abstandZwischenDachabläufenViewModel = value;
            OnPropertyChanged("AbstandZwischenAbläufenViewModel");
            OnPropertyChanged("DrainCountForAutomaticPlacement");
            OnPropertyChanged("InsertionPoints");
            OnPropertyChanged("FailedInsertionPoints");
        }
    }

    /// <summary>
    /// Recomputed on every read; each access walks the whole grid again.
    /// </summary>
    public Point[] InsertionPoints => GetInsertionPoints(inside: true).ToArray();

    public Point[] FailedInsertionPoints => GetInsertionPoints(inside: false).ToArray();

    /// <summary>
    /// Null when no outline was given; the constructor substitutes an empty collection.
    /// </summary>
    public PointCollection PointCollection => EntwässerungsflächePolyLine?.GetPointCollection();

    /// <summary>
    /// X and Y are minimised separately, so this corner need not be a vertex of the outline.
    /// </summary>
    public Point BottomLeftPointInMeter { get; }

    public Point TopRightPointInMeter { get; }

    public ComponentUiData[] ActiveComponentUiDatas { get; private set; }

    public string ActiveLayer
    {
        get
        {
            return _activeLayer;
        }
        set
        {
            // The setter does not check that the id belongs to LayerUiDatas. An unknown id makes
            // IsNotEntwässerung false and leaves the component list empty.
            _activeLayer = value;
            OnPropertyChanged("ActiveLayer");
            OnPropertyChanged("MaxAbflussVermögenViewModel");
            OnPropertyChanged("RegenwasserAbfluss");
            UpdateCount();
            UpdateComponentUiDatas();
        }
    }

    public ICommand SetActiveLayerCommand { get; }

    public string SelectedComponentId { get; set; }

    public ICommand AddDrainCommand { get; }

    /// <summary>
    /// Emergency layers use the Notentwässerung runoff and all others use the normal runoff; either
    /// may be null, which UpdateCount maps to one drain.
    /// </summary>
    public Volumenstrom? RegenwasserAbfluss
    {
        get
        {
            if (!IsNotEntwässerung)
            {
                return RegenwasserAbflussNormal;
            }

            return RegenwasserAbflussNotentwässerung;
        }
    }

    public bool IsNotEntwässerung
    {
        get
        {
            // Falls back to false when no layer has the active id, including before the first
            // layer is set.
            return LayerUiDatas.FirstOrDefault((LayerUiData d) => d.LayerId == ActiveLayer)?.IsNotEntwässerung ?? false;
        }
    }

    /// <summary>
    /// Counts only grid points inside the outline.
    /// </summary>
    public int DrainCountForAutomaticPlacement => GetInsertionPoints(inside: true).Count();

    public ComponentUiData[] ComponentUiDatas { get; }

    public IEntwässerungsflächePolyLine EntwässerungsflächePolyLine { get; }

    public DrainsPlacement DrainsPlacement
    {
        get
        {
            return _drainsPlacement;
        }
        set
        {
            _drainsPlacement = value;
            OnPropertyChanged("DrainsPlacement");
        }
    }

    public Transform MyTransform { get; }

    /// <summary>
    /// Materialises the lazy iterator so that callers get a fixed snapshot.
    /// </summary>
    public IEnumerable<Point> GetInsertionPoints(bool inside)
    {
        return GetInsertionPointsInMeter(inside).ToArray();
    }

    /// <summary>
    /// Returns nothing when the spacing is missing or not positive, which also guards the loops
    /// against zero steps, or when the inset is missing.
    /// </summary>
    private IEnumerable<Point> GetInsertionPointsInMeter(bool inside)
    {
        if (AbstandZwischenAbläufenViewModel.HasValue && AbstandZwischenAbläufenViewModel > Länge.Zero &&
            AttikaAbstandViewModel.HasValue)
        {
            // The floor of 1 mm keeps a degenerate, zero-size box from producing a zero or
            // negative extent.
            double width = Math.Max(0.001, TopRightPointInMeter.X - BottomLeftPointInMeter.X);
            double height = Math.Max(0.001, TopRightPointInMeter.Y - BottomLeftPointInMeter.Y);
            double attikaAbstandInMeter = AttikaAbstandViewModel.Value.InMeter;
            double abstandZwischenAbläufenInMeter = AbstandZwischenAbläufenViewModel.Value.InMeter;
            double innerWidth = width - 2.0 * attikaAbstandInMeter;
            double innerHeight = height - 2.0 * attikaAbstandInMeter;
            // Spreads the leftover space evenly on both sides. For example, width 50 m, inset 10 m
            // and spacing 20 m give innerWidth 30, 30 % 20 = 10, then 10 / 2 + 10 = 15. The
            // columns fall at 15 and 35 m, leaving 15 m at each edge.
            double offsetX = innerWidth % abstandZwischenAbläufenInMeter / 2.0 + attikaAbstandInMeter;
            double offsetY = innerHeight % abstandZwischenAbläufenInMeter / 2.0 + attikaAbstandInMeter;
            // A negative inner size, from an inset larger than half the box, yields no points. An
            // inner size of exactly zero yields a single row or column at the inset.
            for (double y = 0.0; y <= innerHeight; y += abstandZwischenAbläufenInMeter)
            {
                for (double x = 0.0; x <= innerWidth; x += abstandZwischenAbläufenInMeter)
                {
                    Point point = new Point(BottomLeftPointInMeter.X + offsetX + x, BottomLeftPointInMeter.Y + offsetY + y);
                    // Each grid point goes to exactly one of the two sets, chosen by the inside
                    // flag.
                    if (EntwässerungsflächePolyLine.IsPointInside(point))
                    {
                        if (inside)
                        {
                            yield return point;
                        }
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
    /// An empty collection returns (double.MaxValue, double.MaxValue).
    /// </summary>
    private static Point GetBottomLeftPoint(PointCollection collection)
    {
        double minX = double.MaxValue;
        double minY = double.MaxValue;
        foreach (Point item in collection)
        {
            if (item.X < minX)
            {
                minX = item.X;
            }

            if (item.Y < minY)
            {
                minY = item.Y;
            }
        }

        return new Point(minX, minY);
    }

    /// <summary>
    /// An empty collection returns (double.MinValue, double.MinValue).
    /// </summary>
    private static Point GetTopRightPoint(PointCollection collection)
    {
        double maxX = double.MinValue;
        double maxY = double.MinValue;
        foreach (Point item in collection)
        {
            if (item.X > maxX)
            {
                maxX = item.X;
            }

            if (item.Y > maxY)
            {
                maxY = item.Y;
            }
        }

        return new Point(maxX, maxY);
    }

    /// <summary>
    /// Keeps only components that list the active layer. If the current selection is not among
    /// them, the first remaining component is selected, or an empty id when none remain.
    /// </summary>
    private void UpdateComponentUiDatas()
    {
        ActiveComponentUiDatas = ComponentUiDatas.Where((ComponentUiData d) => d.Layers.Contains(ActiveLayer)).ToArray();
        if (
            ActiveComponentUiDatas.FirstOrDefault((ComponentUiData componentUiData) =>
                componentUiData.ComponentId.Equals(SelectedComponentId)) == null)
        {
            SelectedComponentId = ActiveComponentUiDatas.FirstOrDefault()?.ComponentId ?? "";
        }

        ComponentUiData[] activeComponentUiDatas = ActiveComponentUiDatas;
        foreach (ComponentUiData componentUiData2 in activeComponentUiDatas)
        {
            // Marks exactly the selected component. Components outside the active layer keep
            // whatever IsChecked they had.
            componentUiData2.IsChecked = componentUiData2.ComponentId.Equals(SelectedComponentId);
        }

        OnPropertyChanged("ActiveComponentUiDatas");
    }

    private void SetActiveLayer(string layerId)
    {
        // Assigning the property rather than the field runs the count and component refresh.
        ActiveLayer = layerId;
        LayerUiData[] layerUiDatas = LayerUiDatas;
        foreach (LayerUiData layerUiData in layerUiDatas)
        {
            // Acts like a radio group: only the matching layer ends up checked.
            layerUiData.IsChecked = layerUiData.LayerId.Equals(ActiveLayer);
        }
    }

    private void AddDrainFromButton(string componentId)
    {
        // Does not touch IsChecked; the next UpdateComponentUiDatas call applies it.
        SelectedComponentId = componentId;
    }

    private void UpdateCount()
    {
        // Without a runoff value the count falls back to one drain.
        if (!RegenwasserAbfluss.HasValue)
        {
            DrainCountForManualPlacement = 1;
        }
        else if (MaxAbflussVermögenViewModel < Volumenstrom.FromLtrProSek(0.01))
        {
            // Capacities below 0.01 L/s also give one drain, which avoids dividing by zero or a
            // near-zero value.
            DrainCountForManualPlacement = 1;
        }
        else
        {
            // Rounds up so capacity is never short. For example, 23 L/s over 5 L/s is 4.6, giving
            // 5 drains. A runoff of zero gives zero drains.
            DrainCountForManualPlacement =
                (int)Math.Ceiling(RegenwasserAbfluss.Value.InLtrProSek / MaxAbflussVermögenViewModel.InLtrProSek);
        }

        OnPropertyChanged("DrainCountForManualPlacement");
    }

    /// <summary>
    /// Describes one selectable drainage layer. The IsNotEntwässerung flag decides which runoff
    /// RegenwasserAbfluss returns while that layer is active.
    /// </summary>
    public class LayerUiData
    {
        public LayerUiData(string layerId, string layerDisplayName, string layerDescription, Color color,
            bool isNotEntwässerung)
        {
            LayerId = layerId;
            LayerDisplayName = layerDisplayName;
            LayerDescription = layerDescription;
            Color = color;
            IsNotEntwässerung = isNotEntwässerung;
        }

        public string LayerId { get; }

        public string LayerDisplayName { get; }

        public string LayerDescription { get; }

        public Color Color { get; }

        public bool IsNotEntwässerung { get; }

        /// <summary>
        /// Written by SetActiveLayer to mark the active layer.
        /// </summary>
        public bool IsChecked { get; set; }
    }
}
