/*
 * Draws a boiler or cooler circulation chart with GDI+ into a WPF control, with one 30-pixel
 * column per flowpath: bars for volume flow or stacked pressure, then a label row, a valve grid by
 * hierarchy, a pump row and a boiler row. DataBind rebuilds three structures in a fixed order: the
 * ordered flowpath list, the valve grid sized from it, and the hit-test area list built from both.
 * PaintDiagramm draws from these structures. GetObjectAt maps mouse positions back to objects
 * through the area list, and mouse handlers use that for selection and debounced tooltips. Every
 * selection setter ends in SelectedObject, which repaints and raises SelectObject only when the
 * object changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Simulation.Events;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI.Extensions;
using Talrovel.Core.Simulation.UI.Properties;
using Talrovel.Core.Simulation.UI.ViewModels;
using Talrovel.Ui.Wpf.Graphics;
using Color = System.Drawing.Color;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using ToolTip = System.Windows.Controls.ToolTip;
using ToolTipEventArgs = System.Windows.Controls.ToolTipEventArgs;
using ToolTipService = System.Windows.Controls.ToolTipService;
using WinForms = System.Windows.Forms;

namespace Talrovel.Core.Simulation.UI.Views
{
    public partial class CirculationView : SimulationWpfControl
    {
        /// <summary>
        /// Width of one flowpath column and height of each valve, pump and boiler row, in unscaled
        /// pixels.
        /// </summary>
        private const int Bardistance = 30;
        /// <summary>
        /// Height of the strip at the top of each chart column whose hit area returns the
        /// flowpath's messages object instead of the flowpath itself.
        /// </summary>
        private const int FlowPathIconAreaHeight = 24;
        /// <summary>
        /// Width of the header column left of the chart; with a 5-pixel margin the chart starts at
        /// x = 205.
        /// </summary>
        private const int LabelingAreaWidth = 200;

        /// <summary>
        /// Hit-test rectangles in unscaled bitmap coordinates, rebuilt by CreateAreaList;
        /// GetObjectAt returns the first rectangle that contains the point.
        /// </summary>
        private readonly ObjectAreaList _areaList = new ObjectAreaList();
        /// <summary>
        /// One tooltip instance shared by all hover targets; its content and open state are driven
        /// by the mouse-move and timer handlers below.
        /// </summary>
        private readonly System.Windows.Controls.ToolTip _tt = new System.Windows.Controls.ToolTip { Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint };
        /// <summary>
        /// Flowpaths in display order as produced by ScanSection; each column, bar, label and
        /// message entry is indexed by position in this list.
        /// </summary>
        private readonly List<Flowpath> _flowpathList = new List<Flowpath>();

        /// <summary>
        /// Stopped and restarted on each relevant mouse move, so it only ticks after the pointer
        /// has rested for HoverDelayMs.
        /// </summary>
        private readonly System.Windows.Threading.DispatcherTimer _hoverTimer;
        private readonly System.Drawing.Font _font = new System.Drawing.Font("Segoe UI", 8);
        private const int HoverDelayMs = 350;

        private static readonly System.Drawing.Color ChartBackgroundColor = System.Drawing.Color.White;
        private static readonly System.Drawing.Color ErrorColor = System.Drawing.Color.Red;
        private static readonly System.Drawing.Color OkColor = ChartBackgroundColor;
        private static readonly System.Drawing.Color PressureBarColor = System.Drawing.Color.SteelBlue;
        private static readonly System.Drawing.Color PwcBarColor = System.Drawing.Color.FromArgb(255, 84, 130, 53);
        private static readonly System.Drawing.Color PwhBarColor = System.Drawing.Color.Firebrick;
        private static readonly System.Drawing.Color SelectionColor = System.Drawing.Color.FromArgb(255, 204, 232, 255);
        private static readonly System.Drawing.Color WarningColor = System.Drawing.Color.Yellow;

        /// <summary>
        /// Splitter button hit by the last left press; a double click is routed to
        /// FlowsplitterButtonClicked only while this is set.
        /// </summary>
        private DcsFlowSplitterButton _activeButton;
        private Color _borderColor = Color.Black;
        private Boiler _boiler;
        /// <summary>
        /// Holds one entry per element of _flowpathList in the same order, refreshed by
        /// ResetBoilerFlowpathMessages before each paint.
        /// </summary>
        private BoilerFlowpathMessages[] _boilerFlowpathMessages = Array.Empty<BoilerFlowpathMessages>();
        private Color _cellBackgroundColor = ChartBackgroundColor;
        private Color _cellStartColor = Color.White;
        private Color _chartColor = ChartBackgroundColor;
        private Color _headerColor = ChartBackgroundColor;
        /// <summary>
        /// Text waiting for the hover timer; null means no tooltip should open.
        /// </summary>
        private string _pendingText;

        // Debounce state
        private System.Drawing.Point _lastPixel;
        /// <summary>
        /// Pixel the pending text belongs to; the timer shows the tooltip only if the mouse is
        /// still on exactly this pixel.
        /// </summary>
        private System.Drawing.Point _pendingPixel;
        private Flowpath _selectedFlowpath;

        private SimulationObject _selectedObject;

        private SimulationPump _selectedSimulationPump;
        private BaseValve _selectedValve;
        private Color _selectedColor = SelectionColor;
        private bool _showPressureDifference;
        private bool _showValveSectionNumber;
        private string _shownText;
        /// <summary>
        /// Indexed as [flowpath column, hierarchy - 1]; a cell is null where a flowpath has no
        /// valve at that hierarchy, and the whole array is null when valves are disabled or no
        /// boiler is set.
        /// </summary>
        private BaseValve[,] _valveArray;

        public CirculationView()
        {
            // The tooltip is attached to the drawn image with zero show delays, because timing
            // comes from _hoverTimer rather than from ToolTipService; the show duration is 20000
            // ms.
            InitializeComponent();
            UsedImage.ToolTip = _tt;
            ToolTipService.SetInitialShowDelay(UsedImage, 0);
            ToolTipService.SetBetweenShowDelay(UsedImage, 0);
            ToolTipService.SetShowDuration(UsedImage, 20000);
            _hoverTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(HoverDelayMs) };
            _hoverTimer.Tick += HoverTimer_Tick;
            UsedImage.ToolTipOpening += UsedImage_ToolTipOpening;
            UsedImage.MouseLeave += UsedImage_MouseLeave;
        }

        [System.ComponentModel.Browsable(false)]
        public Boiler Boiler
        {
            get => _boiler;
            // DataBind runs only for a different boiler, but SelectedObject is assigned every
            // time, so clicking the boiler again re-selects it after another object was selected.
            set
            {
                if (_boiler != value)
                {
                    _boiler = value;
                    DataBind();
                }
                SelectedObject = value;
            }
        }

        [System.ComponentModel.Category("Appearance")]
        public Color BorderColor { get => _borderColor; set { _borderColor = value; Refresh(); } }
        [System.ComponentModel.Category("Appearance")]
        public Color CellBackgroundColor { get => _cellBackgroundColor; set { _cellBackgroundColor = value; Refresh(); } }
        [System.ComponentModel.Category("Appearance")]
        public Color CellStartColor { get => _cellStartColor; set { _cellStartColor = value; Refresh(); } }
        [System.ComponentModel.Category("Appearance")]
        public Color ChartColor { get => _chartColor; set { _chartColor = value; Refresh(); } }
        [System.ComponentModel.Category("Appearance")]
        public Color HeaderColor { get => _headerColor; set { _headerColor = value; Refresh(); } }
        [System.ComponentModel.Category("Appearance")]
        public Color SelectedColor { get => _selectedColor; set { _selectedColor = value; Refresh(); } }

        [System.ComponentModel.Browsable(false)]
        public Flowpath SelectedFlowpath
        {
            get => _selectedFlowpath;
            // On a change, the first valve found in section order becomes the selected valve, with
            // a section's thermal valves checked before its plain valves; when no section has a
            // valve, the previous valve stays selected. The selected pump becomes the first pump
            // of any section, which may be null.
            set
            {
                if (_selectedFlowpath != value)
                {
                    _selectedFlowpath = value;
                    if (_selectedFlowpath is not null)
                    {
                        BaseValve thervalve = null;
                        foreach (var section in _selectedFlowpath.Sections)
                        {
                            if (section.ThermValves.Any())
                            {
                                thervalve = section.ThermValves.First(); break;
                            }

                            if (section.Valves.Any())
                            {
                                thervalve = section.Valves.First(); break;
                            }
                        }

                        if (thervalve is not null) _selectedValve = thervalve;
                        _selectedSimulationPump = _selectedFlowpath.Sections.SelectMany(sec => sec.Pumps).FirstOrDefault();
                    }
                }                
                // Runs even when the flowpath is unchanged, so re-selecting the same flowpath
                // moves the selection back from a valve or pump to the flowpath.
                SelectedObject = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public SimulationObject SelectedObject
        {
            get => _selectedObject;
            // Assigns the matching backing field directly instead of the public setter, so no
            // setter re-enters this one. The checks compare exact runtime types, so a subclass of
            // these types does not update any field. Refresh and the SelectObject event happen
            // only when the object actually changes.
            set
            {
                if (_selectedObject != value)
                {
                    _selectedObject = value;
                    if (_selectedObject is not null)
                    {
                        if (_selectedObject.GetType() == typeof(Boiler))
                            _boiler = (Boiler)_selectedObject;

                        if (_selectedObject.GetType() == typeof(SimulationPump))
                            _selectedSimulationPump = (SimulationPump)_selectedObject;

                        if (_selectedObject.GetType() == typeof(Valve) || _selectedObject.GetType() == typeof(ThermValve) || _selectedObject.GetType() == typeof(ElectronicValve))
                            _selectedValve = (BaseValve)_selectedObject;

                        if (_selectedObject.GetType() == typeof(Flowpath))
                            _selectedFlowpath = (Flowpath)_selectedObject;
                    }
                    Refresh();
                    OnSelectObject(_selectedObject);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public SimulationPump SelectedSimulationPump
        {
            get => _selectedSimulationPump;
            // The field is set even when SelectedObject is unchanged, so the pump row highlight
            // can move without raising SelectObject.
            set { _selectedSimulationPump = value; SelectedObject = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public BaseValve SelectedValve
        {
            get => _selectedValve;
            set { _selectedValve = value; SelectedObject = value; }
        }

        [System.ComponentModel.Category("Appearance")]
        public bool ShowPressureDifference { get => _showPressureDifference; set { _showPressureDifference = value; Refresh(); } }
        [System.ComponentModel.Category("Appearance")]
        public bool ShowValveSectionNumber { get => _showValveSectionNumber; set { _showValveSectionNumber = value; Refresh(); } }

        /// <summary>
        /// The order matters: the valve grid takes its column count from the flowpath list, and the
        /// area list reads both. The rest keeps the selections consistent with the new boiler,
        /// falling back to the first pump, flowpath or valve, and clears all of them when there is
        /// no boiler.
        /// </summary>
        public void DataBind()
        {
            CreateFlowpathList();
            CreateValveArray();
            CreateAreaList();
            if (_boiler is not null)
            {
                // The selected pump is kept only if it belongs to the boiler; otherwise the first
                // pump is taken. Nothing is done when the boiler has no pumps.
                if (_boiler.Pumps.Count > 0 && _boiler.Pumps.IndexOf(_selectedSimulationPump) == -1)
                    _selectedSimulationPump = _boiler.Pumps[0];

                // This goes through the property, so it also picks the flowpath's first valve and
                // pump and makes the flowpath the selected object.
                if (_flowpathList.Count > 0 && _flowpathList.IndexOf(_selectedFlowpath) == -1)
                    SelectedFlowpath = _flowpathList[0];

                if (_valveArray is not null)
                {
                    bool ok = false;
                    // Searches the whole grid for the current valve; when it is not found, the
                    // first non-null cell is chosen, scanning flowpath columns left to right and
                    // hierarchies top to bottom within each column.
                    if (_selectedValve is not null)
                    {
                        for (int I1 = 0; I1 < _valveArray.GetLength(0); ++I1)
                        {
                            for (int I2 = 0; I2 < _valveArray.GetLength(1); ++I2)
                            {
                                if (_valveArray[I1, I2] == _selectedValve) ok = true;
                            }
                        }
                    }

                    if (!ok)
                    {
                        _selectedValve = null;
                        for (int I1 = 0; I1 < _valveArray.GetLength(0); ++I1)
                        {
                            // Checks the property set by the inner loop, which ends the outer scan
                            // once a valve has been found.
                            if (SelectedValve is not null) break;
                            for (int I2 = 0; I2 < _valveArray.GetLength(1); ++I2)
                            {
                                if (_valveArray[I1, I2] is not null)
                                {
                                    // Using the property makes the valve the selected object,
                                    // overriding the flowpath chosen just above.
                                    SelectedValve = _valveArray[I1, I2];
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    _selectedValve = null;
                }
            }
            else
            {
                // Fields are cleared directly, so no setter repaints or fires; the single event
                // and repaint after this block cover every branch.
                _selectedObject = null;
                _selectedSimulationPump = null;
                _selectedValve = null;
                _selectedFlowpath = null;
            }
            OnSelectObject(_selectedObject);
            Refresh();
        }

        /// <summary>
        /// Converts a position on the displayed image into unscaled layout pixels, then returns the
        /// object of the first area list entry containing it, or null. Without a zoom percentage
        /// the factor is bitmap size over displayed size; for example, a 510-pixel-wide bitmap
        /// shown 1020 pixels wide maps x = 400 to 200. With a zoom percentage the factor is 1 /
        /// Fscale.
        /// </summary>
        public override object GetObjectAt(int x, int y)
        {
            Size size = GetSize();
            double scaleX = (double)size.Width / UsedImage.ActualWidth;
            double scaleY = (double)size.Height / UsedImage.ActualHeight;
            if (ScalePercent > 0) { scaleX = 1 / Fscale; scaleY = 1 / Fscale; }
            x = (int)(x * scaleX); y = (int)(y * scaleY);
            object result = null;
            foreach (ObjectArea r in _areaList)
            {
                if (r.X1 <= x && r.X2 >= x && r.Y1 <= y && r.Y2 >= y)
                {
                    result = r.Object; break;
                }
            }
            return result;
        }

        /// <summary>
        /// Layout height is 300 pixels down to the first valve row, then the valve rows, a 30-pixel
        /// pump row, a 30-pixel boiler row and 5 pixels of margin. Width is 205 pixels before the
        /// chart, 30 per flowpath and 5 after. Example: 10 flowpaths, 3 valve rows and 150 percent
        /// give (300 + 210) × 1.5 = 765 by (365 + 90) × 1.5 = 682.
        /// </summary>
        public override Size GetSize()
        {
            if (_boiler is not null)
            {
                int valveLines = 0;
                if (_valveArray is not null) valveLines = _valveArray.GetLength(1);
                double scale = ScalePercent > 0 ? (float)(ScalePercent / 100D) : 1;
                int height = (int)((365 + valveLines * Bardistance) * scale);
                return new Size((int)((_boiler.Flowpathes.Count() * Bardistance + LabelingAreaWidth + 10) * scale), height);
            }
            // Without a boiler the control simply reports its own current size.
            return new Size((int)ActualWidth, (int)ActualHeight);
        }

        /// <summary>
        /// Paints the whole chart in unscaled layout coordinates; GetObjectAt and CreateAreaList
        /// assume the same geometry, so any position change here must be mirrored there.
        /// </summary>
        public override void PaintDiagramm(Graphics g)
        {
            // Nothing is drawn without a boiler, without flowpaths, or when ScanSection placed no
            // flowpath in the list.
            if (_boiler is null || !_boiler.Flowpathes.Any() || _flowpathList.Count == 0) return;
            // The flowpath messages are rebuilt on every branch before painting, so the warning
            // icons below read up-to-date data. When the grid is missing while valves are enabled,
            // it is recreated together with the areas, and CreateAreaList also rebuilds the
            // messages.
            if (_boiler.SimulationCore.DisableValves)
            {
                _valveArray = null;
                ResetBoilerFlowpathMessages();
            }
            else if (_valveArray == null)
            {
                CreateValveArray();
                CreateAreaList();
            }
            else
            {
                ResetBoilerFlowpathMessages();
            }

            // Chart area: x = 205, y = 35, 30 pixels per flowpath wide and 250 high. The label
            // row, valve rows, pump row and boiler row are stacked directly below it.
            Rectangle diagrammArea = new Rectangle(5 + LabelingAreaWidth, 3 + 30 + 2, Bardistance * _boiler.Flowpathes.Count(), 250);
            System.Drawing.Pen borderPen = new System.Drawing.Pen(_borderColor);
            System.Drawing.Brush textBrush = System.Drawing.Brushes.Black;
            System.Drawing.Brush backBrush = new SolidBrush(_cellBackgroundColor);

            //Hintergrund und Rahmen
            g.FillRectangle(new SolidBrush(_chartColor), diagrammArea);

            // The second fill uses the chart color at 230 alpha, or at 100 alpha while the
            // simulation is running.
            int alpha = 230; // Alphawert, der Transparenz angibt

            if (Boiler.SimulationCore.SimulationRunning) alpha = 100;

            Brush brush = new SolidBrush(Color.FromArgb(alpha, _chartColor));
            g.FillRectangle(brush, diagrammArea);

            g.DrawRectangle(borderPen, diagrammArea);
            ZeichneBalkenHintergrund(g, diagrammArea);

            // Linke Hintergrundmarkierungen
            Brush headerBrush = new SolidBrush(_headerColor);
            Rectangle rect = new Rectangle(diagrammArea.Left - LabelingAreaWidth, diagrammArea.Top, LabelingAreaWidth, diagrammArea.Height);
            g.FillRectangle(headerBrush, rect);
            g.DrawRectangle(borderPen, rect);
            string txt = string.Empty;
            // The left header names the quantity on the vertical axis, using the unit of the
            // active globalizer, so it changes with the pressure-difference toggle.
            txt = _showPressureDifference ? string.Format(Properties.Resources.DCSNETView_Pressure, DruckHPaGlobalizer.Global.Unit) : string.Format(Properties.Resources.DCSNETView_Volume, VolumenstromLhGlobalizer.Global.Unit);
            SizeF textSize = g.MeasureString(txt, _font);
            Matrix m = g.Transform;
            // With the 270-degree rotation, a drawing point (u, v) lands on screen at (v, -u), and
            // text runs upward. Drawing at u = -(middle + width / 2) therefore centers the label
            // vertically in the header cell at x = rect.Left + 10. The saved transform is restored
            // right after.
            g.RotateTransform(270);
            g.DrawString(txt, _font, textBrush, -(rect.Top + 1 + rect.Height / 2f + textSize.Width / 2), rect.Left + 10);
            g.Transform = m;
            // The header cells are stacked to line up with the chart rows: 15 pixels for the
            // flowpath label row, 30 per valve row, then 30 for pumps and 30 for the boiler or
            // cooler.
            rect = new Rectangle(rect.Left, rect.Bottom, rect.Width, 15);
            g.FillRectangle(headerBrush, rect);
            g.DrawRectangle(borderPen, rect);
            txt = Properties.Resources.DCSNETView_Flowpathes;
            textSize = g.MeasureString(txt, _font);
            g.DrawString(txt, _font, textBrush, rect.Left + 5, rect.Top + 1 + rect.Height / 2 - textSize.Height / 2);

            // The valve header is skipped when valves are disabled or no hierarchy exists,
            // matching the missing valve rows in the chart.
            if (_valveArray is not null && _valveArray.GetLength(1) > 0)
            {
                rect = new Rectangle(rect.Left, rect.Bottom, rect.Width, _valveArray.GetLength(1) * Bardistance);
                g.FillRectangle(headerBrush, rect);
                g.DrawRectangle(borderPen, rect);
                txt = Properties.Resources.DCSNETView_Valves;
                textSize = g.MeasureString(txt, _font);
                g.DrawString(txt, _font, textBrush, rect.Left + 5, rect.Top + 1 + rect.Height / 2f - textSize.Height / 2);
            }

            rect = new Rectangle(rect.Left, rect.Bottom, rect.Width, Bardistance);
            g.FillRectangle(headerBrush, rect); g.DrawRectangle(borderPen, rect); txt = Properties.Resources.DCSNETView_Pumps; textSize = g.MeasureString(txt, _font);
            g.DrawString(txt, _font, textBrush, rect.Left + 5, rect.Top + 1 + rect.Height / 2f - textSize.Height / 2);
            rect = new Rectangle(rect.Left, rect.Bottom, rect.Width, Bardistance);
            g.FillRectangle(headerBrush, rect); g.DrawRectangle(borderPen, rect); txt = _boiler.IsCooler ? Properties.Resources.DCSNETView_Cooler : Properties.Resources.DCSNETView_Boiler; textSize = g.MeasureString(txt, _font);
            g.DrawString(txt, _font, textBrush, rect.Left + 5, rect.Top + 1 + rect.Height / 2f - textSize.Height / 2);

            // In disinfect mode, an icon is drawn inside the left header, 115 pixels left of the
            // chart.
            if (_boiler.Mode == Flushing.SimulationMode.Disinfect)
            {
                Bitmap img = ImageResources.disinfect;
                img.MakeTransparent();
                g.DrawImageSafe(img, diagrammArea.Left - 115, diagrammArea.Top + 5);
            }

            // Both maxima are taken in display units and start at 0, so negative values never
            // raise the axis.
            double volCorrection = 0, pressCorrection = 0;
            foreach (Flowpath fpath in _flowpathList)
            {
                volCorrection = Math.Max(volCorrection, Transform2GlobalVolumeFlow(fpath.Vs.InLtrProH));
                pressCorrection = Math.Max(pressCorrection, Transform2GlobalPressure(fpath.DeltaP.InHPa));
            }

            System.Drawing.Pen selectPen = new System.Drawing.Pen(_borderColor);
            selectPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // Picks a tick step as the largest power of ten below half the biggest value, starting
            // at 100000. Example: a maximum of 740 gives 100, since 1000 is not below 370. If
            // every value is zero or negative, the loop is skipped and the step stays at 100000,
            // so no tick lines are drawn.
            double delta = 100000;
            while (volCorrection > 0 && delta >= (volCorrection * 0.5)) delta = (delta / 10);
            double deltaPress = 100000;
            while (pressCorrection > 0 && deltaPress >= (pressCorrection * 0.5)) deltaPress = (deltaPress / 10);
            // The axis top is the next full step above the maximum: 740 with a step of 100 gives
            // (7 + 1) × 100 = 800, so the bars scale against 800 and tick lines are drawn at 100
            // through 700.
            double corrVolMax = (((int)(volCorrection / delta)) + 1) * delta;
            double corrPressMax = (((int)(pressCorrection / deltaPress)) + 1) * deltaPress;
            // Tick positions are measured up from the chart bottom: with an axis top of 800, each
            // 100 step is 250 / 800 × 100 = 31.25 pixels, cut to an integer per line.
            if (!ShowPressureDifference)
            {
                double yDelta = delta;
                if (yDelta > 0)
                {
                    for (double y = yDelta; y < corrVolMax; y += yDelta)
                    {
                        SizeF measure = g.MeasureString(y.ToString(), _font);
                        g.DrawString(y.ToString(), _font, System.Drawing.Brushes.Black, diagrammArea.Left - measure.Width - 5, diagrammArea.Top + 1 + diagrammArea.Height - (int)(diagrammArea.Height / corrVolMax * y) - measure.Height / 2);
                        g.DrawLine(borderPen, diagrammArea.Left, diagrammArea.Top + diagrammArea.Height - (int)(diagrammArea.Height / corrVolMax * y), diagrammArea.Left + diagrammArea.Width, diagrammArea.Top + diagrammArea.Height - (int)(diagrammArea.Height / corrVolMax * y));
                    }
                }
            }
            else
            {
                double yDelta = deltaPress;
                if (yDelta > 0)
                {
                    for (double y = yDelta; y < corrPressMax; y += yDelta)
                    {
                        SizeF measure = g.MeasureString(y.ToString(), _font);
                        g.DrawString(y.ToString(), _font, textBrush, diagrammArea.Left - measure.Width - 5, diagrammArea.Top + 1 + diagrammArea.Height - (int)(diagrammArea.Height / corrPressMax * y) - measure.Height / 2);
                        g.DrawLine(borderPen, diagrammArea.Left, diagrammArea.Top + diagrammArea.Height - (int)(diagrammArea.Height / corrPressMax * y), diagrammArea.Left + diagrammArea.Width, diagrammArea.Top + diagrammArea.Height - (int)(diagrammArea.Height / corrPressMax * y));
                    }
                }
            }

            // Stays 0 when valves are disabled, which moves the pump and boiler rows directly
            // under the label row.
            int maxValveHierarchyValue = 0;
            //----- Ventile  -------------------------
            if (_valveArray is not null)
            {
                maxValveHierarchyValue = _valveArray.GetLength(1);
                Rectangle ventileArea = new Rectangle(diagrammArea.Left, diagrammArea.Top + diagrammArea.Height + 15, _valveArray.GetLength(0) * Bardistance, _valveArray.GetLength(1) * Bardistance);
                g.FillRectangle(backBrush, ventileArea);
                g.DrawRectangle(borderPen, ventileArea);

                if (_valveArray is not null)
                {
                    for (int y = 0; y < _valveArray.GetLength(1); y++)
                    {
                        for (int x = 0; x < _valveArray.GetLength(0); x++)
                        {
                            BaseValve valve = _valveArray[x, y];
                            int w = x;
                            // Extends w across the following columns that hold the same valve in
                            // this row, so a valve shared by adjacent flowpaths draws as one wide
                            // cell. Example: columns 2 to 4 sharing a valve give one 90-pixel cell
                            // drawn at column 2.
                            for (; w < _valveArray.GetLength(0) - 1 && _valveArray[w + 1, y] == valve; w++) ;
                            if (valve is not null)
                            {
                                // Only the first column of such a run draws; later columns of the
                                // same valve are skipped.
                                if (x <= 0 || _valveArray[x - 1, y] != valve)
                                {
                                    Rectangle bar = new Rectangle(diagrammArea.Left + x * Bardistance
                                        , diagrammArea.Top + diagrammArea.Height + (y * 30) + 15
                                        , (w - x + 1) * Bardistance, Bardistance);
                                    // A valve is highlighted when it is the selected valve or
                                    // belongs to the selected flowpath, unless ShowSelection is
                                    // off.
                                    bool isSelected = ShowSelection && (_selectedValve == valve || valve.IsInSelectedFlowpath(_selectedFlowpath));
                                    // Active valves take the message color, where errors win over
                                    // warnings and warnings over selection. Inactive valves ignore
                                    // messages and show the selection color or the start color,
                                    // and are crossed out in red below.
                                    Color backColor = valve.Active ? GetBackgroundColor(_boiler.SimulationCore.MessagesBoiler, valve, isSelected) : (isSelected ? SelectionColor : _cellStartColor);
                                    g.FillRectangle(new SolidBrush(backColor), ShrinkRectangle(bar));
                                    g.DrawRectangle(borderPen, diagrammArea.Left + x * Bardistance, diagrammArea.Top + diagrammArea.Height + (y * 30) + 15, (w - x + 1) * Bardistance, Bardistance);

                                    if (valve.Image is not null)
                                    {
                                        try
                                        {
                                            // The icon is scaled to 80 percent of the row height,
                                            // 24 of 30 pixels, and centered in the cell. A failure
                                            // while loading or drawing it is written to the
                                            // console, so the rest of the chart still paints.
                                            using var image = ImageHelper.GetResizedBitmap(valve.Image, 0, bar.Height - (int)(bar.Height * 0.2));

                                            g.DrawImageSafe(image, bar.X + (int)(0.5 * bar.Width) - image.Width / 2, bar.Y + (int)(0.5 * bar.Height) - image.Height / 2);
                                        }
                                        catch (Exception ex) { Console.WriteLine(ex); }
                                    }

                                    if (!valve.Active)
                                    {
                                        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Red, 3);
                                        g.DrawLine(pen, bar.Left + 3, bar.Top + 3, bar.Right - 3, bar.Bottom - 3);
                                        g.DrawLine(pen, bar.Left + 3, bar.Bottom - 3, bar.Right - 3, bar.Top + 3);
                                    }
                                    // The label covers the whole cell with a translucent white
                                    // layer. The text is centered horizontally and centered
                                    // vertically within one 30-pixel row.
                                    if (_showValveSectionNumber)
                                    {
                                        string sectionLabel = valve.Section.Id;
                                        SizeF sectionLabelSize = g.MeasureString(sectionLabel, _font);
                                        System.Drawing.Brush labelBrush = new SolidBrush(System.Drawing.Color.FromArgb(150, System.Drawing.Color.White));
                                        Rectangle labelRect = bar;
                                        g.FillRectangle(labelBrush, labelRect);
                                        g.DrawRectangle(System.Drawing.Pens.Black, labelRect);

                                        float tx = (int)(labelRect.Left + labelRect.Width / 2f - sectionLabelSize.Width / 2);
                                        float ty = (int)(labelRect.Top + 30 / 2f - sectionLabelSize.Height / 2);
                                        g.DrawString(sectionLabel, _font, textBrush, tx, ty);
                                    }

                                    // A dotted frame 2 pixels inside the cell marks the valve that
                                    // is the current selected object, separate from the fill
                                    // highlight above.
                                    if (_selectedObject == valve && ShowSelection)
                                    {
                                        g.DrawRectangle(selectPen, diagrammArea.Left + x * Bardistance + 2, diagrammArea.Top + diagrammArea.Height + (y * 30) + 15 + 2, ((w - x + 1) * Bardistance) - 4, 26);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Pumpen
            Rectangle pumpArea = new Rectangle(diagrammArea.Left, diagrammArea.Top + diagrammArea.Height + 15 + (maxValveHierarchyValue * Bardistance), _flowpathList.Count * Bardistance, Bardistance);
            g.FillRectangle(System.Drawing.Brushes.Gray, pumpArea);
            g.DrawRectangle(borderPen, pumpArea);

            // Groups consecutive flowpaths that share the same pump into one cell, the same way
            // the valve runs are built, and then jumps ii past the group.
            int ii = 0;
            while (ii < _flowpathList.Count)
            {
                int a = ii;
                SimulationPump simulationPump = _flowpathList[a].SimulationPump;
                for (; a < _flowpathList.Count - 1 && _flowpathList[a + 1].SimulationPump == simulationPump; a++) ; //find last flowpath to use the same pump
                Rectangle bar = new Rectangle(pumpArea.Left + ii * Bardistance, pumpArea.Top, ((a - ii) + 1) * Bardistance, pumpArea.Height);
                g.DrawRectangle(borderPen, bar);


                // Highlighting works as in the valve cells: the selected pump or any pump in the
                // selected flowpath is highlighted, but error and warning colors take precedence.
                bool isSelected = ShowSelection && (_selectedSimulationPump == simulationPump || simulationPump.IsInSelectedFlowpath(_selectedFlowpath));
                Color backColor = GetBackgroundColor(_boiler.SimulationCore.MessagesBoiler, simulationPump, isSelected);
                g.FillRectangle(new SolidBrush(backColor), ShrinkRectangle(bar));

                if (simulationPump.Image is not null)
                {
                    using var image = ImageHelper.GetResizedBitmap(simulationPump.Image, 0, bar.Height - (int)(bar.Height * 0.2));

                    g.DrawImageSafe(image, bar.X + (int)(0.5 * bar.Width) - image.Width / 2, bar.Y + (int)(0.5 * bar.Height) - image.Height / 2);
                }

                if (_selectedObject == simulationPump && ShowSelection)
                {
                    g.DrawRectangle(selectPen, bar.X + 2, bar.Y + 2, bar.Width - 4, bar.Height - 4);
                }

                ii = a + 1;
            }

            // Kessel

            Rectangle kesselArea = new Rectangle(diagrammArea.Left, diagrammArea.Top + diagrammArea.Height + 15 + (maxValveHierarchyValue + 1) * Bardistance, Math.Max(1, _flowpathList.Count) * Bardistance, Bardistance);
            // ShowSelection is passed as the selected flag, so the boiler row shows the selection
            // color whenever selection display is on, unless the boiler has an error or warning
            // message.
            Color boilerBackColorr = GetBackgroundColor(_boiler.SimulationCore.MessagesBoiler, _boiler, ShowSelection);
            g.FillRectangle(new SolidBrush(boilerBackColorr), kesselArea);
            g.DrawRectangle(borderPen, kesselArea);
            if (_boiler.Image is not null)
            {
                using var image = ImageHelper.GetResizedBitmap(_boiler.Image, 0, kesselArea.Height - (int)(kesselArea.Height * 0.2));
                if (image is not null)
                {
                    g.DrawImageSafe(image, kesselArea.X + (int)(0.5 * kesselArea.Width) - image.Width / 2, kesselArea.Y + (int)(0.5 * kesselArea.Height) - image.Height / 2);
                }
            }

            // The dotted frame is drawn only when the boiler itself is the selected object.
            if (_selectedObject == _boiler && ShowSelection)
            {
                g.DrawRectangle(selectPen, kesselArea.X + 2, kesselArea.Y + 2, kesselArea.Width - 4, kesselArea.Height - 4);
            }


            //----- Balken  -------------------------
            if (_boiler.SimulationCore.IsSimulated || _boiler.SimulationCore.SimulationRunning)
            {
                // Bars are drawn only once a simulation result exists or while the simulation is
                // running.
                Brush pressureBrush = new SolidBrush(PressureBarColor);
                for (int i = 0; i < _flowpathList.Count; i++)
                {
                    Flowpath fpath = _flowpathList[i];
                    // The bar color comes from the layer of the flowpath's first section: warm
                    // layers use the firebrick color, others the green color.
                    Brush volumeBrush = new SolidBrush(fpath.Sections.First().Layer.IsWarmLayer() ? PwhBarColor : PwcBarColor);
                    double highVol = 0, highPress = 0;
                    // Horizontal center of column i; each bar is 16 pixels wide around it, with a
                    // silver shadow shifted 1 pixel right and 1 up.
                    int yMitte = diagrammArea.Left + i * Bardistance + Bardistance / 2;
                    if (!ShowPressureDifference)
                    {
                        // Bar height is the flow in display units times pixels per unit; a flow
                        // equal to an 800 axis top fills all 250 pixels.
                        highVol = (diagrammArea.Height / corrVolMax) * Transform2GlobalVolumeFlow(fpath.Vs.InLtrProH);

                        Rectangle r = new Rectangle(yMitte - 8, diagrammArea.Top + diagrammArea.Height - (int)(highVol), 16, (int)(highVol));
                        g.FillRectangle(System.Drawing.Brushes.Silver, r.Left + 1, r.Top - 1, r.Width, r.Height + 1);
                        g.FillRectangle(volumeBrush, r);
                    }
                    else
                    {
                        // In pressure mode the bar is stacked: the lower part in the layer color
                        // from LxRz plus PApp, with the valve and thermal-valve share in steel
                        // blue on top of it. Both parts use the pressure axis scale.
                        highPress = (diagrammArea.Height / corrPressMax) * Transform2GlobalPressure((fpath.PValve + fpath.PThermValve).InHPa);
                        highVol = (diagrammArea.Height / corrPressMax) * Transform2GlobalPressure((fpath.LxRz + fpath.PApp).InHPa);

                        Rectangle rp = new Rectangle(yMitte - 8, diagrammArea.Top + diagrammArea.Height - (int)(highPress) - (int)(highVol), 16, (int)(highPress));
                        Rectangle rPw = new Rectangle(yMitte - 8, diagrammArea.Top + diagrammArea.Height - (int)(highVol), 16, (int)(highVol));
                        g.FillRectangle(System.Drawing.Brushes.Silver, rp.Left + 1, rp.Top - 1, 16, rp.Height + rPw.Height + 1);
                        g.FillRectangle(pressureBrush, rp);
                        g.FillRectangle(volumeBrush, rPw);
                    }

                    // Bypass flowpaths get an icon at the top of their column.
                    if (fpath.IsBypass)
                    {
                        Bitmap img = ImageResources.Bypass;
                        img.MakeTransparent();
                        g.DrawImageSafe(img, diagrammArea.Left + i * Bardistance, diagrammArea.Top);
                    }
                }
            }

            //Balkenlabels
            for (int i = 0; i < _flowpathList.Count; i++)
            {
                // Each column gets a 15-pixel label cell directly under the chart.
                Point p = new Point(diagrammArea.Left + i * Bardistance, diagrammArea.Top + diagrammArea.Height);
                Rectangle markRect = new Rectangle(p.X, p.Y, Bardistance, 15);

                // Zeichne Warnsymbole der Fließwege
                if (!_boiler.SimulationCore.SimulationRunning && _boilerFlowpathMessages[i].GetAllExceptSuccesses().Any())
                {
                    // The warning icon needs _boilerFlowpathMessages to have one entry per column,
                    // which the reset at the start of this method provides. The icon appears only
                    // while no simulation is running and the flowpath has messages other than
                    // successes.
                    g.DrawImageSafe(ImageResources.Warning,
                        markRect.X + (markRect.Width / 2) - (ImageResources.Warning.Width / 2),
                        diagrammArea.Top + 5);
                }

                g.DrawRectangle(borderPen, markRect);
                string fln = _flowpathList[i].Id;
                SizeF nameMeasure = g.MeasureString(fln, _font);
                // The flowpath id is centered on the column middle (15 of 30 pixels) and
                // vertically around 1 + 7 pixels below the label cell top.
                g.DrawString(fln, _font, textBrush, p.X + 15 - nameMeasure.Width / 2, p.Y + 1 + (30 / 4) - nameMeasure.Height / 2);

                // The frame for a selected flowpath spans its chart column and label cell
                // together, matching the hit area that selects it.
                if (_selectedObject == _flowpathList[i] && ShowSelection)
                {
                    g.DrawRectangle(selectPen, markRect.Left + 2, diagrammArea.Top + 2, markRect.Width - 4, diagrammArea.Height + markRect.Height - 4);
                }
            }

            // Flowpaths with forced-flow branches get a 30-pixel splitter cell above the chart;
            // its hit area in CreateAreaList returns a splitter button object.
            for (int i = 0; i < _flowpathList.Count; i++)
            {
                if (_flowpathList[i].ForceFlowBranches.Count > 0)
                {
                    Point p = new Point(diagrammArea.Left + i * Bardistance, diagrammArea.Top - Bardistance);
                    Rectangle markRect = new Rectangle(p.X, p.Y, Bardistance, Bardistance);
                    Brush markRectb = new SolidBrush(_cellStartColor);
                    g.FillRectangle(markRectb, markRect);
                    g.DrawRectangle(borderPen, markRect);
                    Bitmap img = ImageResources.Splitter;
                    img.MakeTransparent();
                    g.DrawImageSafe(img, p.X + 15 - img.Size.Width / 2, p.Y + 15 - img.Size.Height / 2);
                }
            }
        }

        public event FlowSplitterButtonClickedDelegate FlowsplitterButtonClicked;
        public event SelectObject SelectObject;
        /// <summary>
        /// Raises SelectObject with this control as sender; DataBind and the SelectedObject setter
        /// call it after changing the selection.
        /// </summary>
        internal void OnSelectObject(SimulationObject selectedObject) => SelectObject?.Invoke(this, new SelectObjectEventArgs(selectedObject));
        /// <summary>
        /// When false, all fill highlights and dotted selection frames are suppressed, while the
        /// selection fields are still tracked.
        /// </summary>
        public bool ShowSelection { get; set; } = true;

        /// <summary>
        /// Adds two checkable items after the base menu. They are bound by property name to this
        /// control, so their check marks reflect ShowPressureDifference and ShowValveSectionNumber.
        /// </summary>
        protected override void CreateContextMenu(ContextMenu contextMenu)
        {
            base.CreateContextMenu(contextMenu);
            contextMenu.Items.Add(new System.Windows.Controls.Separator());
            MenuItem menuPressureDifference = new MenuItem() { Header = "Druckverluste anzeigen", IsCheckable = true };
            var bindingPressure = new System.Windows.Data.Binding(nameof(ShowPressureDifference)) { Source = this };
            menuPressureDifference.SetBinding(MenuItem.IsCheckedProperty, bindingPressure);
            contextMenu.Items.Add(menuPressureDifference);

            MenuItem menuValveSectionNumber = new MenuItem() { Header = "Teilstreckennummern anzeigen", IsCheckable = true };
            var bindingSection = new System.Windows.Data.Binding(nameof(ShowValveSectionNumber)) { Source = this };
            menuValveSectionNumber.SetBinding(MenuItem.IsCheckedProperty, bindingSection);
            contextMenu.Items.Add(menuValveSectionNumber);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            // _activeButton is set by the preview mouse-down of the same click, so a double click
            // on a splitter cell raises the splitter event with that button's flowpath. The base
            // handling runs only for clicks elsewhere.
            if (_activeButton is not null)
            {
                if (FlowsplitterButtonClicked is not null)
                    FlowsplitterButtonClicked(new SimulationSelectFlowpathEventArgs(_activeButton.Flowpath));
            }
            else base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Drives the tooltip: an empty hit closes it at once, a new text waits for the hover
        /// timer, and an open tooltip with unchanged text stays as it is.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // hole Mausposition
            System.Windows.Point p = e.GetPosition(UsedImage);
            var px = (int)Math.Round(p.X);
            var py = (int)Math.Round(p.Y);

            // nur bei Pixelwechsel reagieren
            if (_lastPixel.X == px && _lastPixel.Y == py) return;
            // Remembered after rounding, so sub-pixel jitter does not restart the hover delay.
            _lastPixel = new System.Drawing.Point(px, py);

            // The tooltip text is the ToString of whatever object lies under the pointer;
            // whitespace-only text counts as no object.
            string txt = GetObjectAt(px, py)?.ToString();
            if (string.IsNullOrWhiteSpace(txt)) txt = null;

            if (txt == null)
            {
                // kein Objekt -> sofort entfernen
                _pendingText = null;
                _hoverTimer.Stop();
                if (_tt.IsOpen) _tt.IsOpen = false;
                _tt.Content = null;
                _shownText = null;
            }
            else
            {
                // Objekt gefunden -> Verzögerung einstellen
                _pendingPixel = _lastPixel;     // merke den Pixel, zu dem der ToolTip angezeigt werden soll
                _pendingText = txt;

                // Moving within areas that give the same text leaves an open tooltip untouched. A
                // different text closes the tooltip immediately and waits the full delay before
                // showing the new one.
                if (_tt.IsOpen)
                {
                    // Sobald ein ToolTip angezeigt wird, wechseln wir den Inhalt nur
                    // nach kurzer Verzögerung (und verstecken bestehende sofort)
                    if (!string.Equals(_shownText, txt, StringComparison.Ordinal))
                    {
                        _tt.IsOpen = false; // sofort schließen, wenn der Inhalt wechseln würde
                        _hoverTimer.Stop();
                        _hoverTimer.Start();
                    }
                }
                else
                {
                    // noch kein ToolTip offen -> starte Verzögerung
                    _hoverTimer.Stop();
                    // Stopping before starting resets the interval, so the tick comes HoverDelayMs
                    // after the last relevant move.
                    _hoverTimer.Start();
                }
            }
        }

        private void HoverTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so each armed delay ticks at most once.
            _hoverTimer.Stop();
            if (_pendingText == null) return;

            // Prüfe ob die Maus immer noch über demselben Pixel steht (kein Bewegen)
            System.Windows.Point current = System.Windows.Input.Mouse.GetPosition(UsedImage);
            // The mouse position is read again at tick time; any movement since the last pixel
            // change cancels the show, and the next mouse move arms the timer again.
            var cx = (int)Math.Round(current.X);
            var cy = (int)Math.Round(current.Y);

            if (cx != _pendingPixel.X || cy != _pendingPixel.Y) return;

            // Jetzt tatsächlich zeigen
            _tt.Content = _pendingText;
            // Remembered so later mouse moves can tell whether the open tooltip already shows
            // their text.
            _shownText = _pendingText;
            _tt.IsOpen = true;
        }

        // Vermeiden, dass der Tooltip mit leerem Inhalt sichtbar wird
        private void UsedImage_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // Cancels WPF's own opening attempt whenever the shared tooltip has no text yet, since
            // the zero show delays would otherwise open it at once.
            if (string.IsNullOrWhiteSpace(_tt.Content as string))
            {
                e.Handled = true;
                _tt.IsOpen = false;
            }
        }

        // Wenn Maus die Zeichenfläche verlässt: sofort alles zurücksetzen
        private void UsedImage_MouseLeave(object sender, MouseEventArgs e)
        {
            // Clears the pending and shown state so a tooltip cannot open after the pointer has
            // left the image.
            _hoverTimer.Stop();
            _pendingText = null;
            if (_tt.IsOpen) _tt.IsOpen = false;
            _tt.Content = null;
            _shownText = null;
        }


        /// <summary>
        /// Left presses are resolved in the preview phase through the same hit areas used for
        /// tooltips; the clear of _activeButton happens before the null check, so a click on empty
        /// space also ends splitter routing.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            if (e.ChangedButton != MouseButton.Left) return;
            System.Windows.Point p = e.GetPosition(UsedImage);
            object obj = GetObjectAt((int)p.X, (int)p.Y);
            _activeButton = null;
            if (obj is null) return;

            // Each hit type goes through its public setter, so selection and repaint follow the
            // usual path. Objects of other types, such as the flowpath message objects in the icon
            // strip, select nothing.
            if (obj.GetType() == typeof(Boiler)) Boiler = (Boiler)obj;
            if (obj.GetType() == typeof(SimulationPump)) SelectedSimulationPump = (SimulationPump)obj;
            if (obj.GetType() == typeof(Valve) || obj.GetType() == typeof(ThermValve) || obj.GetType() == typeof(ElectronicValve)) SelectedValve = (BaseValve)obj;
            if (obj.GetType() == typeof(Flowpath)) SelectedFlowpath = (Flowpath)obj;
            if (obj.GetType() == typeof(DcsFlowSplitterButton))
                _activeButton = (DcsFlowSplitterButton)obj;
        }

        /// <summary>
        /// Picks the color from the messages that refer to this object: red if any is an error,
        /// else yellow if any is a warning, else the selection color if selected, else white.
        /// Example: a selected pump with one warning is drawn yellow.
        /// </summary>
        private static Color GetBackgroundColor(IEnumerable<SimulationMessage> allMessages, SimulationObject simulationObject, bool isSelected)
        {
            SimulationMessage[] objectMessages = allMessages.Where(msg => msg.MsgObject == simulationObject).ToArray();

            if (objectMessages.Any(msg => msg.MsgType == SimulationMessageType.Error))
            {
                return ErrorColor;
            }

            if (objectMessages.Any(msg => msg.MsgType == SimulationMessageType.Warning))
            {
                return WarningColor;
            }

            if (isSelected)
            {
                return SelectionColor;
            }

            return OkColor;
        }

        private void ResetBoilerFlowpathMessages()
        {
            if (_boiler is null)
            {
                _boilerFlowpathMessages = Array.Empty<BoilerFlowpathMessages>();
                return;
            }
            // One message object per flowpath, built in list order, so entry i always belongs to
            // _flowpathList[i].
            _boilerFlowpathMessages = _flowpathList.Select(f => new BoilerFlowpathMessages(f, _boiler)).ToArray();
        }

        /// <summary>
        /// Rebuilds the hit areas with the same coordinates PaintDiagramm uses, in this order:
        /// message strips and flowpath columns, valve cells, pump groups, a boiler row spanning the
        /// chart width, and splitter buttons.
        /// </summary>
        private void CreateAreaList()
        {
            _areaList.Clear();
            if (_boiler is null) return;
            Rectangle diagrammArea = new Rectangle(5 + LabelingAreaWidth, 3 + 30 + 2, Bardistance * _boiler.Flowpathes.Count(), 250);

            int getValveLines = 0;
            if (_valveArray is not null)
            {
                getValveLines = _valveArray.GetLength(1);
            }

            ResetBoilerFlowpathMessages();
            for (int i = 0; i < _flowpathList.Count; i++)
            {
                // The top 24 pixels of each column hit the flowpath's message object, used for
                // tooltips. The rest of the column down through the label row hits the flowpath.
                _areaList.Add(new ObjectArea(diagrammArea.X + (i * Bardistance), diagrammArea.Top, diagrammArea.X + ((i + 1) * Bardistance), diagrammArea.Top + FlowPathIconAreaHeight, _boilerFlowpathMessages[i]));
                _areaList.Add(new ObjectArea(diagrammArea.X + (i * Bardistance), diagrammArea.Top + FlowPathIconAreaHeight, diagrammArea.X + ((i + 1) * Bardistance), diagrammArea.Top + diagrammArea.Height + 15, _flowpathList[i]));
            }
            if (_valveArray is not null)
            {
                for (var x = 0; x < _valveArray.GetLength(0); x++)
                {
                    for (var y = 0; y < _valveArray.GetLength(1); y++)
                    {
                        // Valves get one area per grid cell rather than per merged run, so every
                        // column of a shared valve resolves to the same valve.
                        BaseValve valve = _valveArray[x, y];
                        if (valve is not null)
                        {
                            _areaList.Add(new ObjectArea(diagrammArea.X + (x * Bardistance), diagrammArea.Top + diagrammArea.Height + 15 + (y * 30), diagrammArea.X + ((x + 1) * Bardistance), diagrammArea.Top + diagrammArea.Height + 15 + ((y + 1) * 30), valve));
                        }
                    }
                }
            }

            Rectangle pumpArea = new Rectangle(diagrammArea.Left, diagrammArea.Top + diagrammArea.Height + 15 + (getValveLines * Bardistance), getValveLines * Bardistance, Bardistance);
            int ii = 0;
            while (ii < _flowpathList.Count)
            {
                int a = ii;
                SimulationPump simulationPump = _flowpathList[a].SimulationPump;
                for (; a < _flowpathList.Count - 1 && _flowpathList[a + 1].SimulationPump == simulationPump; a++) ; //find last flowpath to use the same pump
                Rectangle bar = new Rectangle(pumpArea.Left + ii * Bardistance, pumpArea.Top, ((a - ii) + 1) * Bardistance, pumpArea.Height);
                // Pump areas use the same grouping as the drawn pump cells, so a shared pump is
                // hit anywhere across its combined width.
                _areaList.Add(new ObjectArea(bar.Left, bar.Top, bar.Right, bar.Bottom, simulationPump));
                ii = a + 1;
            }

            // Kessel
            _areaList.Add(new ObjectArea(diagrammArea.X, diagrammArea.Top + diagrammArea.Height + 15 + ((getValveLines + 1) * Bardistance), diagrammArea.X + diagrammArea.Width, diagrammArea.Top + diagrammArea.Height + 15 + ((getValveLines + 2) * Bardistance), _boiler));

            for (int i = 0; i < _flowpathList.Count; i++)
            {
                if (_flowpathList[i].ForceFlowBranches.Count > 0)
                {
                    // A new splitter button object is created on each rebuild; it carries the
                    // flowpath for the double-click event.
                    _areaList.Add(new ObjectArea(diagrammArea.X + (i * Bardistance), diagrammArea.Top - 35, diagrammArea.X + ((i + 1) * Bardistance), diagrammArea.Top, new DcsFlowSplitterButton(_flowpathList[i])));
                }
            }
        }

        /// <summary>
        /// Flowpaths are ordered by walking backwards from each flowpath's last section. A flowpath
        /// already placed by an earlier walk is skipped, so flowpaths sharing upstream sections
        /// tend to end up next to each other, which the valve and pump grouping depends on.
        /// </summary>
        private void CreateFlowpathList()
        {
            _flowpathList.Clear();
            if (_boiler is null) return;
            foreach (Flowpath fpath in _boiler.Flowpathes)
            {
                if (_flowpathList.IndexOf(fpath) == -1) ScanSection(fpath.Sections.Last());
            }
        }

        private void CreateValveArray()
        {
            if (_boiler is null || _boiler.SimulationCore.DisableValves) { _valveArray = null; return; }
            // Rows come from MaxValveHierachy, and each valve goes to row Hierarchy - 1, so every
            // valve's Hierarchy must lie between 1 and that maximum or the array index throws. A
            // later valve with the same hierarchy in one flowpath overwrites an earlier one.
            _valveArray = new BaseValve[_flowpathList.Count, _boiler.MaxValveHierachy];
            for (int i = 0; i < _flowpathList.Count; i++)
            {
                foreach (BaseValve valve in _flowpathList[i].GetValves())
                    _valveArray[i, valve.Hierarchy - 1] = valve;
            }
        }

        /// <summary>
        /// Recurses upstream. When a section has exactly one previous section and that section's
        /// layer is Tww or Twk, every boiler flowpath containing the current section is appended in
        /// boiler order and the walk stops. Otherwise previous sections are visited from last to
        /// first. A section with no previous sections adds nothing.
        /// </summary>
        private void ScanSection(Section section)
        {
            if (section.PrevSections.Count == 1)
            {
                if (section.PrevSections[0].Layer == SectionLayer.Tww || section.PrevSections[0].Layer == SectionLayer.Twk)
                {
                    foreach (Flowpath pfade in _boiler.Flowpathes)
                    {
                        if (pfade.Sections.Contains(section)) _flowpathList.Add(pfade);
                    }
                    return;
                }
            }
            for (int i = section.PrevSections.Count - 1; i >= 0; i--)
            {
                ScanSection(section.PrevSections[i]);
            }
        }

        /// <summary>
        /// Moves the top-left corner in by 1 pixel and shrinks the size by 1, so the fill stays
        /// inside the 1-pixel border drawn on the original rectangle. Example: a 30 × 30 cell at
        /// (205, 300) fills 206 through 234, with the border at 205 and 235.
        /// </summary>
        private Rectangle ShrinkRectangle(Rectangle rect)
        {
            return new Rectangle(rect.Left + 1, rect.Top + 1, rect.Width - 1, rect.Height - 1);
        }

        /// <summary>
        /// Converts a pressure in hPa into the number shown in the active pressure unit, so the
        /// axis and bars follow the unit setting.
        /// </summary>
        private double Transform2GlobalPressure(double druckInHPa)
            => DruckHPaGlobalizer.Global.GetDoubleValue(Druck.FromHPa(druckInHPa));

        /// <summary>
        /// Converts a flow in litres per hour into the number shown in the active volume-flow unit.
        /// </summary>
        private double Transform2GlobalVolumeFlow(double inLtrProH)
            => VolumenstromLhGlobalizer.Global.GetDoubleValue(Volumenstrom.FromLtrProH(inLtrProH));

        /// <summary>
        /// Fills each column from the chart top through its label cell, 1 pixel inside the lines.
        /// The selected flowpath's column is highlighted only while no simulation runs and
        /// ShowSelection is on.
        /// </summary>
        private void ZeichneBalkenHintergrund(Graphics g, Rectangle diagrammArea)
        {
            for (int i = 0; i < _flowpathList.Count; i++)
            {
                Point p = new Point(diagrammArea.Left + i * Bardistance, diagrammArea.Top + diagrammArea.Height);
                Rectangle markRect = new Rectangle(p.X, p.Y, Bardistance, 15);

                Color backColor = !_boiler.SimulationCore.SimulationRunning
                    ? (_selectedFlowpath == _flowpathList[i] && ShowSelection ? SelectionColor : _cellBackgroundColor)
                    : _cellBackgroundColor;

                Rectangle bar = new Rectangle(markRect.Left + 1, diagrammArea.Top + 1, markRect.Width - 1, diagrammArea.Height + markRect.Height - 1);
                g.FillRectangle(new SolidBrush(backColor), bar);
            }
        }
    }
}
