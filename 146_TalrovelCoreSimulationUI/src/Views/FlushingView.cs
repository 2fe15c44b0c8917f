/*
 * Draws a flushing diagram for a FlushingSystem with System.Drawing and makes its parts clickable
 * in a WPF control. Setting FlushingSystem rebinds: DataBind fills the flowpath-by-cycle splitter
 * grid, the list of outlet valves shared by several flowpaths, the default selections and a list
 * of hit rectangles. PaintDiagramm then draws a 150 px label column and one 210 px column per
 * flowpath: the header row, the outlet-valve rows, an optional valve row, an optional volume scale
 * and the stacked splitter bars. Mouse handlers map pointer positions through GetObjectAt onto the
 * hit list to select objects, show tooltips and start flushing. The system's DataChange event
 * triggers a repaint.
 */
namespace Talrovel.Core.Simulation.UI.Views;

using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Events;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI.Extensions;
using Talrovel.Core.Simulation.UI.Properties;
using Talrovel.Ui.Wpf.Graphics;
using DomainGlobalization = Talrovel.Common.DomainTypes.Globalization;

using System;
using System.Collections.Generic;
using System.ComponentModel;

using WpfGraphics = System.Windows.Media;
using WpfControls = System.Windows.Controls;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Selection state lives in four fields: one general SelectedObject and one field per concrete
/// kind. Painting fills the kind-specific selection and adds a dotted frame only where that object
/// is also SelectedObject.
/// </summary>
public class FlushingView : SimulationWpfControl
{
    /// <summary>
    /// Raised by the SelectedObject setter after the repaint, whenever the selection actually
    /// changes, including to null.
    /// </summary>
    public event SelectObject SelectObject;

    /// <summary>
    /// Wraps the selected object into new event arguments with this control as the sender.
    /// </summary>
    internal void OnSelectObject(SimulationObject selectedObject) => this.SelectObject?.Invoke(this, new (selectedObject));

    /// <summary>
    /// One font shared by every TextOut call, so all labels have the same size.
    /// </summary>
    private readonly Font _font = new Font("Segoe UI", 8);

    /// <summary>
    /// Read by DrawFlowpathData and DrawCycle to decide whether selected headers and bars get a
    /// tinted overlay.
    /// </summary>
    private bool _showSelection = true;
    private Color _selectedColor = Color.Gray;
    /// <summary>
    /// Background of splitter bars and of the platform row under the diagram.
    /// </summary>
    private Color _chartColor = Color.WhiteSmoke;
    private Color _borderColor = Color.Black;
    private Color _cellBackgroundColor = Color.Silver;
    /// <summary>
    /// Fill of the outlet-valve area; it is also used as a wide pen under the valve lines so they
    /// stand out from the hatch.
    /// </summary>
    private Color _valveSchemaBackgroundColor = Color.DarkKhaki;
    /// <summary>
    /// Start and end colours of the horizontal gradient in valve and splitter symbol boxes.
    /// </summary>
    private Color _cellStartColor = Color.White;
    private Color _cellEndColor = Color.Silver;
    /// <summary>
    /// BarColor1 is the plain volume bar, or the underlay while animating; BarColor2 is used when
    /// simulated or fully flushed.
    /// </summary>
    private Color _barColor1 = Color.Firebrick;
    private Color _barColor2 = Color.SteelBlue;
    private Color _headerColor = Color.Beige;

    /// <summary>
    /// Changing this does not repaint; the new value shows at the next refresh.
    /// </summary>
    public bool ShowSelection
    {
        get
        {
            return _showSelection;
        }

        set
        {
            _showSelection = value;
        }
    }

    // Baustein, der im Diagramm unterlegt angezeigt wird (Quelle)
    private SimulationObject _selectedObject;

    /// <summary>
    /// Hidden from the property grid because it is runtime state, not a design-time setting.
    /// </summary>
    [Browsable(false)]
    public SimulationObject SelectedObject
    {
        get
        {
            return _selectedObject;
        }

        set
        {
            // Assigning the current value again causes neither a repaint nor a SelectObject event.
            if (_selectedObject != value)
            {
                _selectedObject = value;

                // Wenn gueltig, von selected aus, werden die einzelenen Komponenten konkretisiert
                if (_selectedObject != null)
                {
                    // Exact type comparison, so a subclass of one of these types updates none of
                    // the kind-specific fields. Setting null keeps those fields, so their fill
                    // highlight stays and only the dotted frame disappears.
                    if (_selectedObject.GetType() == typeof(FlowSplitter))
                    {
                        _selectedForceFlowBranch = (FlowSplitter)_selectedObject;
                    }

                    if (_selectedObject.GetType() == typeof(Flowpath))
                    {
                        _selectedFlowpath = (Flowpath)_selectedObject;
                    }

                    if (_selectedObject.GetType() == typeof(FlushingValve))
                    {
                        _selectedFlushingValve = (Symbol)_selectedObject;
                    }
                }

                // Repaints before notifying listeners, so handlers already see the new highlight.
                Refresh();
                this.OnSelectObject(_selectedObject);
            }
        }
    }

    // Baustein, der im Diagramm unterlegt angezeigt wird
    private FlowSplitter _selectedForceFlowBranch;

    /// <summary>
    /// The setter stores the splitter and then routes it through SelectedObject, which repaints and
    /// raises the event. The two valve and flowpath properties below follow the same pattern.
    /// </summary>
    [Browsable(false)]
    public FlowSplitter SelectedForceFlowBranch
    {
        get
        {
            return _selectedForceFlowBranch;
        }

        set
        {
            if (_selectedForceFlowBranch != value)
            {
                _selectedForceFlowBranch = value;
            }

            // Runs even when the field was already equal, but SelectedObject itself only acts when
            // its value changes.
            this.SelectedObject = value;
        }
    }

    // Klappe, die im Diagramm unterlegt angezeigt wird
    private Symbol _selectedFlushingValve;

    [Browsable(false)]
    public Symbol SelectedFlushingValve
    {
        get
        {
            return _selectedFlushingValve;
        }

        set
        {
            if (_selectedFlushingValve != value)
            {
                _selectedFlushingValve = value;
            }

            this.SelectedObject = value;
        }
    }

    // FlowPath, der im Diagramm unterlegt angezeigt wird
    private Flowpath _selectedFlowpath;

    [Browsable(false)]
    public Flowpath SelectedFlowpath
    {
        get
        {
            return _selectedFlowpath;
        }

        set
        {
            if (_selectedFlowpath != value)
            {
                _selectedFlowpath = value;
            }

            this.SelectedObject = value;
        }
    }

    [Category("Appearance")]
    public Color SelectedColor
    {
        get
        {
            return _selectedColor;
        }

        set
        {
            _selectedColor = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color ChartColor
    {
        get
        {
            return _chartColor;
        }

        set
        {
            _chartColor = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color BorderColor
    {
        get
        {
            return _borderColor;
        }

        set
        {
            _borderColor = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color CellBackgroundColor
    {
        get
        {
            return _cellBackgroundColor;
        }

        set
        {
            _cellBackgroundColor = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color ValveSchemaBackgroundColor
    {
        get
        {
            return _valveSchemaBackgroundColor;
        }

        set
        {
            _valveSchemaBackgroundColor = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color CellStartColor
    {
        get
        {
            return _cellStartColor;
        }

        set
        {
            _cellStartColor = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color CellEndColor
    {
        get
        {
            return _cellEndColor;
        }

        set
        {
            _cellEndColor = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color BarColor1
    {
        get
        {
            return _barColor1;
        }

        set
        {
            _barColor1 = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color BarColor2
    {
        get
        {
            return _barColor2;
        }

        set
        {
            _barColor2 = value;

            this.Refresh();
        }
    }

    [Category("Appearance")]
    public Color HeaderColor
    {
        get
        {
            return _headerColor;
        }

        set
        {
            _headerColor = value;

            this.Refresh();
        }
    }

    // FlushingSystem
    private FlushingSystem _flushingSystem = null;

    /// <summary>
    /// Swapping the system moves the DataChange subscription from the old instance to the new one,
    /// so only the current system triggers repaints.
    /// </summary>
    public FlushingSystem FlushingSystem
    {
        get
        {
            return _flushingSystem;
        }

        set
        {
            if (value != _flushingSystem)
            {
                // Detaching first keeps a replaced system from repainting this view later.
                if (_flushingSystem != null)
                {
                    _flushingSystem.DataChange -= new DataChangeEventHandler(this.DataChange);
                }

                _flushingSystem = value;
                // Binding runs before the new handler is attached, so building the layout triggers
                // no DataChange repaint from this system.
                this.DataBind();

                if (_flushingSystem != null)
                {
                    _flushingSystem.DataChange += new DataChangeEventHandler(this.DataChange);
                }
            }
        }
    }

    /// <summary>
    /// Any data change only repaints. The grid, valve list and hit areas built in DataBind are not
    /// rebuilt here.
    /// </summary>
    private void DataChange(object sender, EventArgs e)
    {
        this.Refresh();
    }

    // Klappenliste
    private readonly List<FlushingValve> _bValves = new List<FlushingValve>();

    // Spülschaltbild
    private FlowSplitter[,] _branchArray;

    /// <summary>
    /// Hit rectangles in diagram coordinates shifted by one Unit, filled by CreateAreaList and
    /// searched in insertion order by GetObjectAt.
    /// </summary>
    private readonly ObjectAreaList _areaList = new ObjectAreaList();

    private double _flushingTime = 0;
    /// <summary>
    /// Height of one diagram row and width of a symbol box, in pixels. Flowpath columns use the
    /// literal 210.
    /// </summary>
    private const int Unit = 30;
    /// <summary>
    /// Left edge of the first flowpath column in hit-area coordinates: the 150 px label column plus
    /// the Unit shift added in GetObjectAt.
    /// </summary>
    private const int ScaleWidth = 180;
    /// <summary>
    /// Largest splitter capacity in litres, truncated and plus one, so it is at least 1 for
    /// non-negative capacities. It is set at the start of each PaintDiagramm and used by DrawScale
    /// and DrawCycle to map litres to the 180 px bar width.
    /// </summary>
    private int _maxCapacity;

    /// <summary>
    /// Last pointer position in whole pixels, used by OnMouseMove to avoid resetting the tooltip
    /// needlessly.
    /// </summary>
    private Point _lastPos = new Point(0, 0);

    public FlushingView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Repaints only when the value differs from the stored one.
    /// </summary>
    public void SetFlushingTime(double s)
    {
        if (s != _flushingTime)
        {
            _flushingTime = s;
            this.Refresh();
        }
    }

    /// <summary>
    /// Rebuilds all derived layout data for the current system and picks default selections by
    /// writing the fields directly, so no SelectObject event is raised here.
    /// </summary>
    private void DataBind()
    {
        if (_flushingSystem == null)
        {
            return;
        }

        // With no flowpaths, only the grid is rebuilt, with zero rows. Valve list, selections and
        // hit areas are left as they were.
        if (_flushingSystem.Flowpathes.Count == 0)
        {
            this.CreateBranchArray();
            return;
        }

        // The first flowpath becomes both the flowpath selection and, for now, the general
        // selection.
        _selectedFlowpath = _flushingSystem.Flowpathes[0];
        _selectedObject = _flushingSystem.Flowpathes[0];
        this.CreateBranchArray();
        this.CreateBValves();

        // Scans flowpaths and then sections in order and takes the first splitter found. The flag
        // makes the inner break also end the outer loop.
        bool b = false;
        foreach (Flowpath fp in _flushingSystem.Flowpathes)
        {
            foreach (Section s in fp.Sections)
            {
                if (s.ForceFlowBranches.Any())
                {
                    _selectedForceFlowBranch = s.ForceFlowBranches.First();
                    b = true; break;
                }
            }

            if (b)
            {
                break;
            }
        }

        // The outlet valve of the first flowpath is its last section's first flushing valve. If
        // one exists, it replaces the flowpath as SelectedObject below.
        Flowpath flowpath = this.FlushingSystem.Flowpathes[0];
        if (flowpath.Sections[flowpath.Sections.Count - 1].FlushingValves.Any())
        {
            _selectedFlushingValve = flowpath.Sections[flowpath.Sections.Count - 1].FlushingValves.First();
        }

        if (_selectedFlushingValve != null)
        {
            _selectedObject = _selectedFlushingValve;
        }

        // Hit areas are built here only, so they match the layout as it was at bind time.
        this.CreateAreaList();

        this.Refresh();
    }

    /// <summary>
    /// Collects the valves that several flowpaths share as their outlet. Each flowpath's outlet is
    /// the first flushing valve of its last section. Example: outlets V, V, W give counts 2 for V
    /// and 1 for W, so only V is listed. Entries keep first-appearance order, and DrawOutletValves
    /// uses that order for the line heights.
    /// </summary>
    private void CreateBValves()
    {
        _bValves.Clear();
        foreach (Flowpath fp in _flushingSystem.Flowpathes)
        {
            if (fp.Sections.Count > 0 && fp.Sections[fp.Sections.Count - 1].FlushingValves.Any())
            {
                FlushingValve fv = fp.Sections[fp.Sections.Count - 1].FlushingValves.First();
                // Skips valves already listed, so a valve shared by three flowpaths is counted and
                // added once.
                if (_bValves.IndexOf(fv) == -1)
                {
                    // Testen auf B-Ventil:
                    // wenn sich das gleiche Ausganssventil bei merhereren Fließwegen eingetragen hat
                    // dann ist es ein B-Ventil
                    int counter = 0;
                    // Counts every flowpath whose outlet is this same valve, the current one
                    // included.
                    foreach (Flowpath flowpathOther in _flushingSystem.Flowpathes)
                    {
                        if (flowpathOther.Sections.Count > 0 &&
                            flowpathOther.Sections[flowpathOther.Sections.Count - 1].FlushingValves.Any() &&
                            (fv == flowpathOther.Sections[flowpathOther.Sections.Count - 1].FlushingValves.First()))
                        {
                            counter++;
                        }
                    }

                    // A count of 1 means the valve is used by its own flowpath only.
                    if (counter > 1)
                    {
                        _bValves.Add(fv);
                    }
                }
            }
        }
    }

    // Spülschaltbidschaltbild aufbereiten
    private void CreateBranchArray()
    {
        // A null system leaves no grid, and PaintDiagramm returns early in that case.
        if (_flushingSystem == null)
        {
            _branchArray = null;
            return;
        }

        // Rows are flowpaths and columns are cycle positions, up to the largest cycle count of any
        // flowpath. Cells beyond a shorter flowpath's own splitters stay null.
        _branchArray = new FlowSplitter[_flushingSystem.Flowpathes.Count, _flushingSystem.GetMaxForceFlowCycleCount()];

        for (int i = 0; i < _flushingSystem.Flowpathes.Count; i++)
        {
            for (int j = 0; j < _flushingSystem.Flowpathes[i].ForceFlowBranches.Count; j++)
            {
                _branchArray[i, j] = _flushingSystem.Flowpathes[i].ForceFlowBranches[j];
            }
        }
    }

    #region Event-Steuerung
    /// <summary>
    /// Only the left button, only when a system is bound and only while no animation runs, selects
    /// objects.
    /// </summary>
    protected override void OnPreviewMouseDown(System.Windows.Input.MouseButtonEventArgs e)
    {
        base.OnPreviewMouseDown(e);

        if (e.ChangedButton != System.Windows.Input.MouseButton.Left)
        {
            return;
        }

        // Position relative to the displayed image. GetObjectAt converts it to diagram
        // coordinates.
        System.Windows.Point pos = e.GetPosition(this.UsedImage);

        if (this.FlushingSystem == null || this.FlushingSystem.AnimationRunning)
        {
            return;
        }

        // Returns the first hit area containing the point, or null.
        object o = this.GetObjectAt((int)pos.X, (int)pos.Y);

        // nichts getroffen
        if (o == null)
        {
            // Clicking empty space clears the general selection, which removes the dotted frames
            // but not the kind-specific fills.
            this.SelectedObject = null;
            return;
        }

        // FlowSplitter
        if (o.GetType() == typeof(FlowSplitter))
        {
            // Exact type checks again, so each click goes through at most one of the three
            // setters.
            this.SelectedForceFlowBranch = (FlowSplitter)o;
        }

        // FlushingValve
        if (o.GetType() == typeof(FlushingValve))
        {
            this.SelectedFlushingValve = (Symbol)o;
        }

        // Flowpath
        if (o.GetType() == typeof(Flowpath))
        {
            // Selecting a flowpath also calls SpüleFließweg on it with 0 and then repaints.
            this.SelectedFlowpath = (Flowpath)o;

            // wird der FlowPath angeklickt, dann wird gespült
            this.FlushingSystem.SpüleFließweg(this.SelectedFlowpath, 0);

            this.Refresh();
        }
    }

    /// <summary>
    /// Converts a point on the displayed image to hit-area coordinates and returns the object of
    /// the first hit area containing it, or null.
    /// </summary>
    public override object GetObjectAt(int x, int y)
    {
        // Without scaling, the ratios of the full drawing size to the shown image size undo any
        // stretching of the image.
        Size size = this.GetSize();

        // auf das komplette Bild umrechnen
        double factorX = size.Width / this.UsedImage.ActualWidth;
        double factorY = size.Height / this.UsedImage.ActualHeight;

        // A positive ScalePercent replaces those ratios with the inverse of Fscale on both axes.
        if (this.ScalePercent > 0)
        {
            factorX = 1 / this.Fscale;
            factorY = 1 / this.Fscale;
        }

        // Adding Unit moves into the shifted coordinate space of the hit areas. Example: with
        // factor 1, a click at (160, 5) becomes (190, 35), inside the first header area x
        // 180..390, y 30..60.
        x = (int)(x * factorX) + Unit;
        y = (int)(y * factorY) + Unit;

        // dann durch alles hindurchzählen
        foreach (ObjectArea o in _areaList)
        {
            // Edges are inclusive, so a point on a shared border hits the area added first.
            if (o.X1 <= x && o.X2 >= x && o.Y1 <= y && o.Y2 >= y)
            {
                return o.Object;
            }
        }

        return null;
    }
    #endregion

    #region PaintDiagramm
    /// <summary>
    /// Paints the whole diagram. Rows from the top: flowpath headers, one outlet-valve header row
    /// plus one row per shared valve, an optional switch-valve row, an optional volume scale, then
    /// one row per cycle position with cycle 0 at the bottom, and finally a platform row.
    /// </summary>
    public override void PaintDiagramm(System.Drawing.Graphics g)
    {
        if (_flushingSystem == null)
        {
            return;
        }

        /*
            * Ausgangswerte
            */
        int cycles = _flushingSystem.GetMaxForceFlowCycleCount();
        int flowPathsCount = _flushingSystem.Flowpathes.Count;
        // One row per shared outlet valve plus its header row.
        int valveShift = _bValves.Count + 1;

        /*
            * Gibt es Klappe, Spulmenge oder FlowSplitter im Bild?
            */
        bool showValve = _bValves.Count > 0;
        // A grid with zero columns means no flowpath has splitters, so the scale row and the
        // splitter rows are skipped.
        bool showBranch = _branchArray.GetLength(1) > 0;

        // The count includes the header row plus one row each for valves and splitters when shown.
        // Example: 2 shared valves, valves and splitters shown, 4 cycles gives valveShift 3,
        // controlShift 3 and a label column (3 + 3 + 4) × 30 = 300 px high.
        int controlShift = 1; // Anzahl der Headerzeilen
        if (showValve)
        {
            controlShift++;
        }

        if (showBranch)
        {
            controlShift++;
        }

        /*
            * Max Kapazitat ermitteln (für den Maßstab)
            */
        _maxCapacity = (int)this._flushingSystem.GetMaxForceFlowCycleCapacity().InLtr + 1;

        /*
            *Gesamtbereich Flowpath-Bereich
            */
        Rectangle frow = new Rectangle(0, 0, 150, (valveShift * Unit) + (controlShift * Unit) + (cycles * Unit));

        /*
            * Gesamtbereich Header (Flowpath)
            */
        Rectangle fpHeader = new Rectangle(frow.Width, (valveShift * Unit) + ((controlShift - 1) * Unit), 210 * flowPathsCount, Unit + (Unit * cycles));
        // The hatch under the scale row and the splitter rows shows through wherever DrawBranches
        // draws no bar, such as null grid cells.
        using var headerBrush = new System.Drawing.Drawing2D.HatchBrush(
                System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,
                _headerColor,
                _cellBackgroundColor);
        g.FillRectangle(headerBrush, fpHeader);

        using var headerPen = new Pen(_borderColor);
        g.DrawRectangle(headerPen, fpHeader);

        /*
            * FliessWege einzelne Rechtecke
            */
        for (int f = 0; f < flowPathsCount; f++)
        {
            /*
                * Lineal
                */
            if (showBranch)
            {
                // The scale sits directly above the splitter rows, in the last control row.
                Rectangle scaleBar = new Rectangle(frow.Width + (210 * f), (valveShift * Unit) + ((controlShift - 1) * Unit), 210, Unit);
                this.DrawScale(g, scaleBar);
            }

            /*
                * FlowPathHeader
                */
            Rectangle fpBar = new Rectangle(frow.Width + (210 * f), 0, 210, Unit);
            // Header cells take the top row across all flowpath columns.
            this.DrawFlowpathData(g, fpBar, this._flushingSystem.Flowpathes[f]);

            /*
                * A-Ventile
                */
            if (showValve)
            {
                // Rechteck zum anzeigen der Klappe
                Rectangle aValve = new Rectangle(frow.Width + (210 * f), (valveShift * Unit) + Unit, 210, Unit);
                // The switch-valve row sits just below the outlet-valve area.
                this.DrawAValves(g, aValve, this._flushingSystem.Flowpathes[f]);
            }
        }

        /*
        * Spülbild
        */
        Rectangle branches = new Rectangle(frow.Width, (valveShift * Unit) + (controlShift * Unit), 210 * flowPathsCount, Unit * cycles);
        // The splitter block starts below all control rows and spans cycles rows.
        this.DrawBranches(g, branches);

        /*
        * Solenoids
        */
        Rectangle eValveBar = new Rectangle(frow.Width, Unit, 210 * flowPathsCount, valveShift * Unit);
        // The outlet area starts under the header row and spans the valve header row plus one row
        // per shared valve.
        this.DrawOutletValves(g, eValveBar);

        /*
        * Rahmen und Rechtecke
        */
        g.FillRectangle(new SolidBrush(_headerColor), frow);
        g.DrawRectangle(new Pen(_borderColor), frow);

        g.DrawRectangle(new Pen(_borderColor), 0, 0, frow.Width, Unit);
        // The left label column is drawn after the columns. Its labels are vertically centred in
        // their rows, 15 being half a Unit.
        this.TextOut(g, Properties.Resources.ForceFlowView_Flowpathes, frow.Left + 5, 15, HTextAlign.left, VTextAlign.Middle, _font);

        // The label cell matches the outlet-valve area to its right in height.
        Rectangle fpHeaderBar = new Rectangle(0, Unit, frow.Width, valveShift * Unit);
        g.FillRectangle(new SolidBrush(_valveSchemaBackgroundColor), fpHeaderBar);
        g.DrawRectangle(new Pen(_borderColor), fpHeaderBar);
        this.TextOut(g, Properties.Resources.ForceFlowView_ConsumerValves, fpHeaderBar.Left + 5, fpHeaderBar.Top + (fpHeaderBar.Height / 2), HTextAlign.left, VTextAlign.Middle, _font);

        // These labels appear only when the matching rows exist, at the same offsets used for
        // those rows above.
        if (showValve)
        {
            g.DrawRectangle(new Pen(_borderColor), 0, (valveShift * Unit) + Unit, frow.Width, Unit);
            this.TextOut(g, Properties.Resources.ForceFlowView_Valves, frow.Left + 5, (valveShift * Unit) + 45, HTextAlign.left, VTextAlign.Middle, _font);
        }

        if (showBranch)
        {
            g.DrawRectangle(new Pen(_borderColor), 0, (valveShift * Unit) + ((controlShift - 1) * Unit), frow.Width, Unit);
            this.TextOut(g, Properties.Resources.ForceFlowView_Volume, frow.Left + 5, (valveShift * Unit) + ((controlShift - 1) * Unit) + 15, HTextAlign.left, VTextAlign.Middle, _font);

            g.DrawRectangle(new Pen(_borderColor), 0, (valveShift * Unit) + (controlShift * Unit), frow.Width, cycles * Unit);
            this.TextOut(g, Properties.Resources.ForceFlowView_Splitter, frow.Left + 5, (valveShift * Unit) + (controlShift * Unit) + ((cycles * Unit) / 2), HTextAlign.left, VTextAlign.Middle, _font);
        }

        /*
        * Schalteinrichtung
        */
        Rectangle myX5Plattform = new Rectangle(frow.Left, frow.Bottom, fpHeader.Width + frow.Width, Unit);
        // The platform row lies directly below the label column and spans the label column plus
        // all flowpath columns.
        g.FillRectangle(new SolidBrush(_chartColor), myX5Plattform);
        g.DrawRectangle(new Pen(_borderColor), myX5Plattform);

        // The same bitmap is drawn at both ends of the platform row, with white made transparent.
        Bitmap bmp = ImageResources.Telviro;
        bmp.MakeTransparent(Color.White);
        int height = 25;
        // The width comes from integer division of the bitmap height by 25, so the aspect ratio is
        // only roughly kept.
        int width = bmp.Size.Width / (bmp.Size.Height / height);
        g.DrawImageSafe(bmp, new Rectangle(myX5Plattform.Left + 5, myX5Plattform.Top + 3, width, height));
        g.DrawImageSafe(bmp, new Rectangle(myX5Plattform.Right - width - 5, myX5Plattform.Top + 3, width, height));
    }

    /// <summary>
    /// Skala zum Volumenbalken
    /// </summary>
    /// <param name="g">The handle to the Graphics object.</param>
    /// <param name="region">The region.</param>
    protected void DrawScale(System.Drawing.Graphics g, Rectangle region)
    {
        // Draws litre ticks across the 180 px bar area that starts one Unit to the right of the
        // column edge, matching the bars drawn by DrawCycle.
        Pen p = new Pen(_borderColor);

        /*
        * Allgemeines Zeichenfeld
        */
        g.FillRectangle(new SolidBrush(this._headerColor), region);

        // Pixels per litre. Example: a largest capacity of 11.4 L gives _maxCapacity 12 and a
        // factor of 15.
        double factor = 180.0 / this._maxCapacity;

        if (factor > 0)
        {
            // One tick per litre while inside the 180 px width. With factor 15 that is i = 0 to
            // 11.
            for (int i = 0; (i * factor) < 180; i++)
            {
                int xPos = region.Left + Unit + (int)(i * factor);
                g.DrawLine(p, xPos, region.Bottom - 5, xPos, region.Bottom);

                // Labels every (int)(20 / factor) + 1 ticks so numbers do not crowd. Factor 15
                // labels every 2nd tick; factor 2, for a capacity of 90 L, labels every 11th tick.
                if (i % (((int)(20.0 / factor)) + 1) == 0)
                {
                    this.TextOut(g, i.ToString(), xPos, region.Bottom - 10, HTextAlign.Center, VTextAlign.bottom, _font);
                    g.DrawLine(p, xPos, region.Bottom - 8, xPos, region.Bottom);
                }
            }
        }

        g.DrawRectangle(p, region);
    }

    /// <summary>
    /// Flowpathheader
    /// </summary>
    /// <param name="g">The handle to the Graphics object.</param>
    /// <param name="region">The region.</param>
    /// <param name="fp">The fp.</param>
    protected void DrawFlowpathData(System.Drawing.Graphics g, Rectangle region, Flowpath fp)
    {
        // Draws one flowpath header cell: id, layer, flow and pressure texts, status icons and the
        // selection overlay.
        Pen p = new Pen(_borderColor);

        /*
        * Hintergrund-Rechteck zeichnen
        */
        g.FillRectangle(new SolidBrush(_headerColor), region);
        g.DrawRectangle(p, region);

        /*
        * Beschriftung
        */
        string layer = "PWC";
        // The layer tag depends only on the last section: PWH for the Tww layer, PWC for any
        // other.
        if (fp.Sections[fp.Sections.Count - 1].Layer == SectionLayer.Tww)
        {
            layer = "PWH";
        }

        // The format resource receives the flowpath id and the layer tag as its arguments.
        string text = string.Format(Properties.Resources.ForceFlowView_Flowpath, fp.Id, layer);
        this.TextOut(g, text, region.Left + 2, region.Top + 2, HTextAlign.left, VTextAlign.top, _font);

        text = string.Format(Properties.Resources.ForceFlowView_FlowpathData, DomainGlobalization.VolumenstromLsGlobalizer.Global.GetDisplayString(fp.Vs), DomainGlobalization.DruckHPaGlobalizer.Global.GetDisplayString(fp.Dpverf));
        this.TextOut(g, text, region.Left + 2, region.Top + 17, HTextAlign.left, VTextAlign.top, _font);

        // The flush icon shows when the flow is non-zero. The warning icon uses the same spot and
        // is drawn after it, so it covers it.
        if (fp.Vs.InLtrProSek != 0)
        {
            g.DrawImageSafe(ImageResources.Spülung, region.Right - 15 - (ImageResources.Spülung.Width / 2), region.Top + 15 - (ImageResources.Spülung.Height / 2));
        }

        // Warnings come from the simulation core's force-flow message list.
        if (fp.GetHasMessages(this.FlushingSystem.SimulationCore.MessagesForceFlow))
        {
            g.DrawImageSafe(ImageResources.Warning, region.Right - 15 - (ImageResources.Warning.Width / 2), region.Top + 15 - (ImageResources.Warning.Height / 2));
        }

        if (this._showSelection)
        {
            /*
            * Selektion des Bausteins
            */
            Brush selectedBrush = new SolidBrush(Color.FromArgb(50, this._selectedColor));
            // Fill for the flowpath selection, plus a dotted inset frame only when it is also the
            // general selection.
            if (this.SelectedFlowpath == fp)
            {
                g.FillRectangle(selectedBrush, region);
                if (this.SelectedObject == fp)
                {
                    Pen p2 = new Pen(this._borderColor);
                    p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(p2, region.Left + 2, region.Top + 2, region.Width - 4, region.Height - 4);
                }
            }
        }
    }

    /// <summary>
    /// A-Klappen
    /// </summary>
    /// <param name="g">The handle to the Graphics object.</param>
    /// <param name="region">The region.</param>
    /// <param name="fp">The fp.</param>
    protected void DrawAValves(System.Drawing.Graphics g, Rectangle region, Flowpath fp)
    {
        // Draws the switch-valve cell of one flowpath, or a hatched empty cell if it has none.
        Pen p = new Pen(_borderColor);

        // Gibt es ein Ventil?
        bool hasValve = false;
        FlushingSwitchValve myValve = null;
        // Every section is checked, so the last section that has switch valves supplies the valve
        // shown.
        foreach (Section s in fp.Sections)
        {
            if (s.FlushingSwitchValves.Any())
            {
                hasValve = true;
                myValve = (FlushingSwitchValve)s.FlushingSwitchValves.First();
            }
        }

        if (hasValve)
        {
            Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(
                region, _cellStartColor, _cellEndColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            g.FillRectangle(br, region);
            g.DrawRectangle(p, region);

            // The symbol is resized to the row height. It is placed at the column centre minus
            // half the width of ImageResources.AVentil.
            using (Bitmap bmp = myValve.Image.GetResizedBitmap(0, region.Height))
            {
                g.DrawImage(bmp, region.Left + (region.Width / 2) - (ImageResources.AVentil.Width / 2), region.Top);
            }
        }
        else
        {
            g.FillRectangle(
            new System.Drawing.Drawing2D.HatchBrush(
                System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,
                _headerColor,
                _cellBackgroundColor),
            region);
            g.DrawRectangle(p, region);
        }
    }

    /// <summary>
    /// E-Klappen
    /// </summary>
    /// <param name="g">The handle to the Graphics object.</param>
    /// <param name="region">The region.</param>
    protected void DrawOutletValves(System.Drawing.Graphics g, Rectangle region)
    {
        /*
        * Allgemeines Zeichenfeld
        */
        Rectangle bigEValve = new Rectangle(region.Left, region.Top + Unit, region.Width, region.Height - Unit);
        // bigEValve is the outlet area without its first row; the vertical valve lines run down
        // through it.
        g.FillRectangle(new SolidBrush(_valveSchemaBackgroundColor), bigEValve);
        g.DrawRectangle(new Pen(_borderColor), bigEValve);

        /*
        * Allgemeines Zeichenfeld
        */
        Rectangle bigEValveHeader = new Rectangle(region.Left, region.Top, region.Width, region.Height);
        // The hatch covers the whole region, including the first row where the valve header cells
        // go.
        g.FillRectangle(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, Color.Silver, _valveSchemaBackgroundColor), bigEValveHeader);
        g.DrawRectangle(new Pen(_borderColor), bigEValveHeader);

        Pen p = new Pen(_borderColor);
        FlowPathList myFps = this._flushingSystem.Flowpathes;

        // Valves already drawn, so a shared valve gets its header cell only in the first column
        // that uses it.
        List<Symbol> solenoids = new List<Symbol>();
        // Counts shared valves drawn so far; it picks the height of each shared valve's horizontal
        // connector.
        int vCounter = 0;
        // Columns are visited left to right, so a shared valve is drawn at its leftmost flowpath.
        for (int f = 0; f < myFps.Count; f++)
        {
            Symbol solenoid = null;
            // The outlet valve is the first flushing valve of the last section, as in
            // CreateBValves and CreateAreaList.
            if (myFps[f].Sections[myFps[f].Sections.Count - 1].FlushingValves.Any())
            {
                solenoid = myFps[f].Sections[myFps[f].Sections.Count - 1].FlushingValves.First();
            }

            int eVW = 210;
            // Centre of column f. Example: with a left edge of 150, column 1 has its centre at 150
            // + 105 + 210 = 465.
            int eVx = (int)(bigEValve.Left + (0.5 * eVW) + (f * eVW)); // f(x) = b+a/2 + x*a

            // The connector height of the current shared valve. Example: with 2 shared valves, the
            // first one drawn is at Top + 45 and the second at Top + 15, so later valves sit
            // higher.
            int elementEnd = (int)(bigEValve.Top + 15 + ((this._bValves.Count - vCounter - 1) * Unit));
            int valveX = eVx;

            Rectangle eBar = new Rectangle(bigEValveHeader.Left + (f * 210), bigEValveHeader.Top, 210, Unit);
            Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(
                eBar, _cellStartColor, _cellEndColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

            // Every column gets its frame, including columns whose shared valve was already drawn
            // further left.
            Rectangle myBigEValveHeader = new Rectangle(bigEValveHeader.Left + (f * 210), bigEValveHeader.Top, 210, region.Height);
            g.DrawRectangle(new Pen(_borderColor), myBigEValveHeader);

            // Columns without an outlet, or whose valve has been drawn already, get only the
            // frame.
            if (solenoid != null && solenoids.IndexOf(solenoid) == -1)
            {
                g.FillRectangle(br, eBar);

                // Gray by default; the selected valve gets a dotted dark goldenrod line instead.
                Pen p2 = new Pen(Color.Gray, 3);
                if (this._selectedFlushingValve == solenoid)
                {
                    p2 = new Pen(Color.DarkGoldenrod, 3);
                    p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                }

                // A 9 px line in the background colour is drawn first under the 3 px valve line,
                // clearing the hatch around it.
                g.DrawLine(new Pen(_valveSchemaBackgroundColor, 9), eVx, bigEValve.Top, eVx, bigEValve.Bottom);
                g.DrawLine(p2, eVx, bigEValve.Top, eVx, bigEValve.Bottom);

                // Falls back to a generic resource text when the valve has no product name.
                string name = solenoid.ProductName ?? Properties.Resources.ForceFlowView_Valve;

                // B-Ventil
                if (this._bValves.IndexOf((FlushingValve)solenoid) != -1)
                {
                    // Anfang der Klappe
                    Point pt = eBar.Location;
                    // Shared valves show their image 10 px in from the cell's left edge, resized
                    // to the row height.
                    pt.X += 10;
                    using (Bitmap bmp = solenoid.Image.GetResizedBitmap(0, eBar.Height))
                    {
                        g.DrawImageSafe(bmp, pt);
                    }

                    // Name der Klappe
                    this.TextOut(g, name, eBar.Left + Unit + 5, eBar.Top + 15, HTextAlign.left, VTextAlign.Middle, this._font);

                    // Scans this and all later columns. Every flowpath using the same valve gets a
                    // vertical line from the connector height down. valveX ends at the rightmost
                    // such column.
                    for (int f2 = f; f2 < myFps.Count; f2++)
                    {
                        if (myFps[f2].Sections[myFps[f2].Sections.Count - 1].FlushingValves.Any() && (myFps[f2].Sections[myFps[f2].Sections.Count - 1].FlushingValves.First() == solenoid))
                        {
                            // Endpunkt der Klappe
                            valveX = (int)(region.Left + (0.5 * eVW) + (f2 * eVW)); // f(x) = b+a/2 + x*a

                            // X-Komponente des Ventils
                            g.DrawLine(new Pen(_valveSchemaBackgroundColor, 9), valveX, elementEnd, valveX, bigEValve.Bottom);
                            g.DrawLine(p2, valveX, elementEnd, valveX, bigEValve.Bottom);
                        }
                    }

                    // The horizontal connector joins this column's centre to the rightmost column
                    // using the valve, at this valve's height.
                    g.DrawLine(p2, eVx, elementEnd, valveX, elementEnd);
                    vCounter++;
                }
                else
                {
                    // Valves used by one flowpath show their image scaled to fit the cell by the
                    // smaller of the width and height ratios.
                    if (solenoid.Image != null)
                    {
                        // Example: a 60×40 image in a 210×30 cell has ratios 3.5 and 0.75. It is
                        // scaled by 0.75 to 45×30 and centred on a 30 px square, so x shifts by
                        // (30 − 45) / 2 = −7.
                        double titleHorizontalFactor = (double)eBar.Width / (double)solenoid.Image.Width;
                        double titleVerticalFactor = (double)eBar.Height / (double)solenoid.Image.Height;
                        double smallestFactor = Math.Min(titleHorizontalFactor, titleVerticalFactor);

                        double resizedWidth = solenoid.Image.Width * smallestFactor;
                        double resizedHeight = solenoid.Image.Height * smallestFactor;

                        Image resized = solenoid.Image.ResizeImage((int)resizedWidth);
                        g.DrawImageSafe(resized, new Rectangle((int)((eBar.Location.X) + ((30.0 - resizedWidth) / 2.0)), (int)((eBar.Location.Y) + ((30.0 - resizedHeight) / 2.0)), (int)resizedWidth, (int)resizedHeight));
                    }

                    this.TextOut(g, name, eBar.Left + Unit + 5, eBar.Top + 15, HTextAlign.left, VTextAlign.Middle, this._font);
                }

                // The cell border is drawn after the contents so the image cannot cover it.
                g.DrawRectangle(p, eBar);

                // Klappe rot markiert bei einer Meldung
                if (this._flushingSystem.SimulationCore.MessagesForceFlow.Any(msg => msg.MsgObject == solenoid))
                {
                    // A warning marks the valve if any force-flow message refers to this exact
                    // object.
                    g.DrawImage(ImageResources.Warning, eBar.Left + 15 - (ImageResources.Warning.Width / 2), eBar.Top + 15 - (ImageResources.Warning.Height / 2));
                }

                // Same pattern as the headers: a tint for the valve selection and a dotted frame
                // only if it is also SelectedObject.
                if (solenoid == this._selectedFlushingValve && eBar != Rectangle.Empty)
                {
                    // gausigen Block zeichnen
                    Brush b = new SolidBrush(Color.FromArgb(50, this._selectedColor));
                    g.FillRectangle(b, eBar);

                    if (this._selectedObject == solenoid)
                    {
                        Pen p3 = new Pen(this._borderColor);
                        p3.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        g.DrawRectangle(p3, eBar.Left + 2, eBar.Top + 2, eBar.Width - 4, eBar.Height - 4);
                    }
                }

                // Records the valve after drawing so later columns using it draw only their
                // vertical lines.
                solenoids.Add(solenoid);
            }
        }
    }

    /// <summary>
    /// Balkendiagramm für die Spülung mit Baumstatus
    /// </summary>
    /// <param name="g">The handle to the Graphics object.</param>
    /// <param name="region">The region.</param>
    protected void DrawBranches(System.Drawing.Graphics g, Rectangle region)
    {
        // Draws the splitter grid. Runs of neighbouring flowpaths that share the same splitter at
        // a cycle position become one wide bar. Example: column 0 holding S1, S1, S2 gives a 420
        // px bar at flowpath 0 and a 210 px bar at flowpath 2.
        int countFlowPath = this._branchArray.GetLength(0);
        int countForceFlowCycle = this._branchArray.GetLength(1);

        /*
        * zeichnen
        */
        for (int flowPathIndex = 0; flowPathIndex < countFlowPath; flowPathIndex++)
        {
            /*
            * vorhandene Zellen Zeichnen
            */
            for (int forceFlowCycle = 0; forceFlowCycle < countForceFlowCycle; forceFlowCycle++)
            {
                // gab es diese Objekt gerade an der letzten Fließwegstelle schon mal
                if (flowPathIndex == 0 || (this._branchArray[flowPathIndex - 1, forceFlowCycle] != this._branchArray[flowPathIndex, forceFlowCycle]))
                {
                    // Die Spüldauer des FWs ermitteln
                    int maxLength = flowPathIndex;
                    // Extends the run to the right while the next flowpath has the same object at
                    // this position. Runs of null cells are merged the same way.
                    while ((maxLength + 1 < countFlowPath) && (this._branchArray[maxLength + 1, forceFlowCycle] == this._branchArray[flowPathIndex, forceFlowCycle]))
                    {
                        maxLength++;
                    }

                    // Cycle 0 is the bottom row. Each higher cycle index moves one Unit up.
                    Rectangle baliWidth = new Rectangle(region.Left + (flowPathIndex * 210), region.Bottom - Unit - (forceFlowCycle * Unit), ((maxLength - flowPathIndex) + 1) * 210, Unit);
                    // Null cells draw nothing, leaving the hatched background from PaintDiagramm.
                    if (this._branchArray[flowPathIndex, forceFlowCycle] != null)
                    {
                        this.DrawCycle(g, baliWidth, this._branchArray[flowPathIndex, forceFlowCycle], this._flushingSystem.Flowpathes[flowPathIndex]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Balkendiagramme zeichnen als Parameter wird der Baum und der FlowPath mitgegeben
    /// </summary>
    /// <param name="g">The handle to the Graphics object.</param>
    /// <param name="region">The region.</param>
    /// <param name="flowSplitter">The flow splitter.</param>
    /// <param name="fp">The fp.</param>
    protected void DrawCycle(System.Drawing.Graphics g, Rectangle region, FlowSplitter flowSplitter, Flowpath fp)
    {
        // Draws one splitter bar: the background, the volume and animation bars, the symbol box, a
        // warning and the selection. fp is the first flowpath of the merged run.
        Pen p = new Pen(_borderColor);

        /*
        * Hintergrund-Rechteck zeichnen
        */
        g.FillRectangle(new SolidBrush(this._chartColor), region);
        // Only when the run's first flowpath is selected, the bar gets a tint for the flow type.
        if (fp == this.SelectedFlowpath)
        {
            g.FillRectangle(this.GetStrömungsartBackgroundColor(flowSplitter), region);
        }

        g.DrawRectangle(p, region);

        /*
        * Fewag-Baliken zeichnen
        */
        Rectangle tinyRing = new Rectangle(region.Left, region.Top, Unit, Unit);

        // Litres to pixels on the same scale as DrawScale. Example: 6 L with _maxCapacity 12 gives
        // 90 px.
        double x = flowSplitter.RingVolumen.InLtr;
        int valuePx = (int)((180.0 / this._maxCapacity) * x);
        g.FillRectangle(Brushes.Silver, new Rectangle(region.Left + Unit, region.Top + 9, valuePx - 1, region.Height - 16));

        /*
        * Zeitbalken zeichnen
        */
        Color color = this._barColor2;
        // While animating, the full volume bar is drawn first and the progress bars are laid over
        // it from the left.
        if (this._flushingSystem.AnimationRunning)
        {
            /*
            * Block-Balken über den Wert der Spülung
            */
            g.FillRectangle(new SolidBrush(_barColor1), new Rectangle(region.Left + Unit, region.Top + 8, valuePx, region.Height - 16));
            // An empty FlowpathMark on the section shows the animated volume in green. The
            // full-volume bar is added only once the system is in the Flushed state.
            if (string.IsNullOrEmpty(flowSplitter.Section.FlowpathMark))
            {
                int valueSec = (int)((180.0 / this._maxCapacity) * flowSplitter.AnimationVolume);
                int valueFullSec = (int)((180.0 / this._maxCapacity) * flowSplitter.AnimationFullVolume);

                if (valueSec > 0)
                {
                    g.FillRectangle(Brushes.Green, new Rectangle(region.Left + Unit, region.Top + 8, valueSec, region.Height - 16));
                }

                if (valueFullSec > 0 && this.FlushingSystem.FlushingState == FlushingState.Flushed)
                {
                    g.FillRectangle(new SolidBrush(color), new Rectangle(region.Left + Unit, region.Top + 8, valueFullSec, region.Height - 16));
                }
            }
            else
            {
                // A section with a mark shows its whole volume in BarColor2 at once.
                g.FillRectangle(new SolidBrush(color), new Rectangle(region.Left + Unit, region.Top + 8, valuePx, region.Height - 16));
            }
        }
        else
        {
            // Without animation, the bar colour shows whether the system has been simulated.
            Rectangle valueRectangle = new Rectangle(region.Left + Unit, region.Top + 8, valuePx, region.Height - 16);
            g.FillRectangle(this.FlushingSystem.IsSimulated ? new SolidBrush(color) : new SolidBrush(_barColor1), valueRectangle);
        }

        /*
        * Klappen-Symbolkasten
        */
        Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(
            tinyRing, _cellStartColor, _cellEndColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
        // The symbol box is the first Unit square of the bar, where the bar starts.
        g.FillRectangle(br, tinyRing);
        g.DrawRectangle(p, tinyRing);

        /*
        * Balken-Symbolkasten
        */
        using (Bitmap bmp = flowSplitter.Image.GetResizedBitmap(tinyRing.Width, tinyRing.Height))
        {
            g.DrawImageSafe(bmp, tinyRing.Location.X, tinyRing.Location.Y + 5);
        }

        // A warning on the box marks any force-flow message that refers to this splitter.
        if (this._flushingSystem.SimulationCore.MessagesForceFlow.Any(msg => msg.MsgObject == flowSplitter))
        {
            g.DrawImage(ImageResources.Warning, tinyRing.Right - 15 - (ImageResources.Warning.Width / 2), tinyRing.Top + 15 - (ImageResources.Warning.Height / 2));
        }

        /*
        * Selektion des Bausteins
        */
        if (this._showSelection)
        {
            // Selection fill and dotted frame follow the same rules as the headers and valves.
            Brush selectedBrush = new SolidBrush(Color.FromArgb(50, this._selectedColor));
            if (this.SelectedForceFlowBranch == flowSplitter)
            {
                g.FillRectangle(selectedBrush, region);

                if (this.SelectedObject == flowSplitter)
                {
                    Pen p2 = new Pen(this._borderColor);
                    p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(p2, region.Left + 2, region.Top + 2, region.Width - 4, region.Height - 4);
                }
            }
        }
    }

    /// <summary>
    /// Gray if the splitter has any laminar flow, green otherwise, both at alpha 50 so the chart
    /// colour shows through.
    /// </summary>
    private Brush GetStrömungsartBackgroundColor(FlowSplitter flowSplitter)
    {
        Color color = Color.Transparent;

        if (flowSplitter.HasAnyLaminar)
        {
            color = Color.Gray;
        }
        else
        {
            color = Color.Green;
        }

        return new SolidBrush(Color.FromArgb(50, color));
    }
    #endregion PaintDiagramm

    #region functions
    /// <summary>
    /// horizontaler Textalign
    /// </summary>
    private enum HTextAlign
    {
        left,
        right,
        Center
    }

    /// <summary>
    /// vertikaler Textalign
    /// </summary>
    private enum VTextAlign
    {
        top,
        bottom,
        Middle
    }

    /// <summary>
    /// Gibt den Text mit den Angaben der Ausrichtung aus
    /// </summary>
    /// <param name="g">The handle to the Graphics object.</param>
    /// <param name="text">The text.</param>
    /// <param name="x">The x.</param>
    /// <param name="y">The y.</param>
    /// <param name="halign">The halign.</param>
    /// <param name="valign">The valign.</param>
    /// <param name="fo">The fo.</param>
    private void TextOut(System.Drawing.Graphics g, string text, int x, int y, HTextAlign halign, VTextAlign valign, Font fo)
    {
        // Treats (x, y) as the anchor point and shifts the drawing origin by the measured text
        // size. Example: centred text 40 px wide at x = 100 starts at 80.
        SizeF s = g.MeasureString(text, fo);

        // Left needs no shift because DrawString already starts at x.
        switch (halign)
        {
            case HTextAlign.right:
                x -= (int)s.Width;
                break;
            case HTextAlign.Center:
                x -= (int)s.Width / 2;
                break;
            case HTextAlign.left:
            default:
                break;
        }

        // Top needs no shift because DrawString already starts at y.
        switch (valign)
        {
            case VTextAlign.bottom:
                y -= (int)s.Height;
                break;
            case VTextAlign.Middle:
                y -= (int)s.Height / 2;
                break;
            case VTextAlign.top:
            default:
                break;
        }

        // Text is always black, whatever the appearance colours are.
        g.DrawString(text, fo, new SolidBrush(Color.Black), x, y);
    }

    /// <summary>
    /// With a system bound, the size is computed from the layout counts and scaled by ScalePercent
    /// when it is positive. Otherwise the current actual size is returned.
    /// </summary>
    public override Size GetSize()
    {
        if (this._flushingSystem != null)
        {
            // A zero or negative ScalePercent means 1:1.
            double sca = this.ScalePercent > 0 ? (float)(this.ScalePercent / 100d) : 1;
            // 150 is five Unit rows: flowpath header, valve header row, switch-valve row, scale
            // row and platform. Example: 2 shared valves and 4 cycles at 100 % give (60 + 150 +
            // 120 + 1) + 1 = 332 px.
            int y = (int)(((this._bValves.Count * Unit) + 150 + (_flushingSystem.GetMaxForceFlowCycleCount() * Unit) + 1) * sca) + 1;
            // The width has room for one more 210 px column than there are flowpaths. Example: 3
            // flowpaths at 100 % give 150 + 840 + 1 = 991 px.
            return new Size((int)(((150 + (210 * (this._flushingSystem.Flowpathes.Count + 1))) * sca) + 1), y);
        }

        return new Size((int)this.ActualWidth, (int)this.ActualHeight);
    }

    /// <summary>
    /// Erstellt eine Liste der Flächenelemente, um später die Mausposition abfragen zu können und damit ein "Selected" setzen zu können
    /// </summary>
    private void CreateAreaList()
    {
        // Rebuilds the hit list from scratch. All coordinates are the painted positions shifted by
        // one Unit on both axes, matching the shift in GetObjectAt.
        this._areaList.Clear();

        if (this._flushingSystem == null)
        {
            return;
        }

        // Must agree with PaintDiagramm's valve-row condition, because it shifts every bar area
        // down one row.
        bool showValve = this._bValves.Count > 0;

        // Areas are added header first, then outlet valve, then bars, per flowpath. GetObjectAt
        // returns the first match, but these areas do not overlap.
        for (int fpCounter = 0; fpCounter < this._flushingSystem.Flowpathes.Count; fpCounter++)
        {
            Flowpath fp = this._flushingSystem.Flowpathes[fpCounter];

            /*
            * Flowpathheader
            */
            int x1 = ScaleWidth + (210 * fpCounter);
            int y1 = Unit;
            int width = 210;
            int height = Unit;
            // The header painted at y 0 is registered at y Unit.
            this._areaList.Add(new ObjectArea(x1, y1, x1 + width, y1 + height, fp));

            /*
            * E-Klappen
            */
            x1 = ScaleWidth + (210 * fpCounter);
            // The header cell of the outlet area is painted at y Unit and registered at 2 × Unit.
            // Every column using a valve gets an area, so a shared valve can be clicked in any of
            // its columns.
            y1 = 2 * Unit;
            width = 210;
            height = Unit;
            // Flowpaths without an outlet valve get no area in that row.
            if (fp.Sections[fp.Sections.Count - 1].FlushingValves.Any())
            {
                this._areaList.Add(new ObjectArea(x1, y1, x1 + width, y1 + height, fp.Sections[fp.Sections.Count - 1].FlushingValves.First()));
            }

            /*
            * Balken
            */
            for (int f = 0; f < this._flushingSystem.Flowpathes[fpCounter].ForceFlowBranches.Count; f++)
            {
                // Bars are registered per flowpath and cycle rather than per merged run. A merged
                // run still resolves to the same splitter in each of its columns.
                x1 = ScaleWidth + (210 * fpCounter);
                // Mirrors DrawBranches plus the Unit shift. Example: 2 shared valves, a valve row,
                // 4 cycles and cycle f = 0 give 120 + 120 + 60 = 300, the painted top 270 plus 30.
                y1 = ((showValve ? 4 : 3) * 30) + (_flushingSystem.GetMaxForceFlowCycleCount() * Unit) - (f * Unit) + (_bValves.Count * Unit);
                width = 210;
                height = Unit;

                // Balken
                this._areaList.Add(new ObjectArea(x1, y1, x1 + width, y1 + height, this._flushingSystem.Flowpathes[fpCounter].ForceFlowBranches[f]));
            }
        }
    }
    #endregion

    #region Mouse-Handler

    /// <summary>
    /// Shows the hit object's ToString as the tooltip, or an empty string over empty space. Unlike
    /// clicks, this also runs while an animation is running.
    /// </summary>
    protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
    {
        base.OnMouseMove(e);

        System.Windows.Point pos = e.GetPosition(this.UsedImage);
        object o = this.GetObjectAt((int)pos.X, (int)pos.Y);

        string tt = string.Empty;
        if (o != null)
        {
            tt = o.ToString();
        }

        // The tooltip is reset only when the whole-pixel position or the text has changed.
        if (((int)pos.X != _lastPos.X) || ((int)pos.Y != _lastPos.Y) || ((string)WpfControls.ToolTipService.GetToolTip(this) != tt))
        {
            System.Windows.Controls.ToolTipService.SetToolTip(this, tt);
        }

        // Stored after the comparison, so the next move compares with this position.
        this._lastPos = new Point((int)pos.X, (int)pos.Y);
    }
    #endregion
}
