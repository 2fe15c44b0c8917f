/*
 * Hosts a VectorDraw drawing view inside WPF and maps between drawing figures and the host's
 * component ids through ComponentsMapper. Data flows in through dependency properties:
 * SelectedHandles drives highlighting, IsGreyedOut recolours every figure, and SelectedPlaneInfo
 * drives clipping. Each of these properties' change callbacks calls into the VectorDraw document.
 * Data flows out through the SelectionChanged event and the two interactive prompt methods. The
 * control never writes SelectedHandles itself, so a user selection is only highlighted once the
 * host reacts to SelectionChanged by assigning SelectedHandles. Two re-entrancy flags keep these
 * inbound and outbound paths from triggering each other.
 */
using Talrovel.Core.CadCtrl.Extensions;
using Talrovel.Core.CadCtrl.Implementation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using DrawingColor = System.Drawing.Color;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Keys = System.Windows.Forms.Keys;

namespace Talrovel.Core.CadCtrl
{
    /// <summary>
    /// Payload of SelectionChanged. SelectedHandles carries component ids produced by
    /// ComponentsMapper, not raw figure handles.
    /// </summary>
    public class CadSelectionChangedEventArgs : EventArgs
    {
        public CadSelectionChangedEventArgs(IEnumerable<string> selectedHandles, bool isDeselection = false)
        {
            SelectedHandles = selectedHandles;
            IsDeselection = isDeselection;
        }

        public IEnumerable<string> SelectedHandles { get; }

        /// <summary>
        /// True when the grip selection was made while Shift was the only modifier held; always
        /// false for an Escape-triggered empty selection.
        /// </summary>
        public bool IsDeselection { get; }
    }

    public partial class CadControl : UserControl, ICadHandleColorizer, ICadUserSelection
    {
        #region members
        /// <summary>
        /// Every assignment, including the one in the constructor, runs OnDocumentChanged, which
        /// rewires the new document into the view and resets grey-out state.
        /// </summary>
        public static DependencyProperty DocumentComponentProperty =
            DependencyProperty.Register(
                "DocumentComponent",
                typeof(vdDocumentComponent),
                typeof(CadControl),
                new FrameworkPropertyMetadata(OnDocumentChanged));

        public static readonly DependencyProperty AvailablePlaneInfosProperty =
            DependencyProperty.Register(
                "AvailablePlaneInfos",
                typeof(IReadOnlyCollection<PlaneInfo>),
                typeof(CadControl));

        public static readonly DependencyProperty IsGreyedOutProperty =
            DependencyProperty.Register(
                "IsGreyedOut",
                typeof(bool),
                typeof(CadControl),
                new FrameworkPropertyMetadata(OnIsGreyedOutChanged));

        /// <summary>
        /// Keys are component ids and values are ARGB colours as ints. For example, -65536
        /// (0xFFFF0000) gives opaque red through DrawingColor.FromArgb.
        /// </summary>
        public static readonly DependencyProperty SelectedHandlesProperty =
            DependencyProperty.Register(
                "SelectedHandles",
                typeof(IReadOnlyDictionary<string, int>),
                typeof(CadControl),
                new FrameworkPropertyMetadata(OnSelectionChanged));

        public static readonly DependencyProperty SelectedPlaneInfoProperty =
            DependencyProperty.Register(
                "SelectedPlaneInfo",
                typeof(PlaneInfo),
                typeof(CadControl),
                new FrameworkPropertyMetadata(OnSelectedPlaneInfoChanged));

        public static readonly DependencyProperty SelectedZoomModeProperty =
            DependencyProperty.Register(
                "SelectedZoomMode",
                typeof(ZoomMode),
                typeof(CadControl),
                new PropertyMetadata(ZoomMode.ZoomAndCenter));

        public static readonly DrawingColor DefaultBackGroundColor = DrawingColor.White;
        /// <summary>
        /// Line weight given to highlighted figures. It is read only when SelectHandles builds
        /// accentuation items, so changing it does not restyle figures that are already
        /// highlighted.
        /// </summary>
        private VdConstLineWeight _accentuationLineWeight = VdConstLineWeight.LW_200;
        /// <summary>
        /// Used by SetColorOfAllCadEntities when the caller passes no line weight, for example when
        /// greying out through IsGreyedOut.
        /// </summary>
        private VdConstLineWeight _defaultLineWeightForSetColorOfAllCadEntities = VdConstLineWeight.LW_030;
        private bool _lock;
        private readonly AccentuationController _accentuationController;
        private readonly PlaneClippingService _planeClippingService;
        /// <summary>
        /// Set while SelectHandles applies an external selection, so grip events raised meanwhile
        /// are not reported back as user selections.
        /// </summary>
        private bool _isExternalSelectionActive;
        /// <summary>
        /// Set while a grip change is being turned into SelectionChanged, so grip events raised by
        /// ClearSelection are ignored.
        /// </summary>
        private bool _isInternalSelectionActive;
        /// <summary>
        /// The colour currently forced on all figures, or null when figures keep their own colours;
        /// SetColorOfAllCadEntities compares against it to skip repeated calls.
        /// </summary>
        private DrawingColor? _rgbBaseColor;
        public IComponentsMapper ComponentsMapper { get; set; } = new DefaultComponentsMapper();
        public IEnumerable<string> HiddenLayerNames { get; set; } = new List<string>();
        /// <summary>
        /// Original pen colour and line weight for each figure, captured when a base colour is
        /// applied. It stays filled only while _rgbBaseColor is non-null and is the sole source for
        /// restoring colours.
        /// </summary>
        private readonly IDictionary<vdFigure, AccentuationRestoreItem> _penColorAndLineWeightDict = new Dictionary<vdFigure, AccentuationRestoreItem>();
        private readonly vdColor _transparentColor = new vdColor(DrawingColor.Transparent);
        #endregion

        #region C'tor
        /// <summary>
        /// The controllers must be created before DocumentComponent is assigned, because that
        /// assignment runs OnDocumentChanged, which hands the document to _accentuationController.
        /// </summary>
        public CadControl()
        {
            InitializeComponent();
            _accentuationController = new AccentuationController();
            _planeClippingService = new PlaneClippingService();
            VectorDrawControl.BaseControl.vdKeyDown += BaseControl_vdKeyDown;
            VectorDrawControl.BaseControl.KeyDown += BaseControl_KeyDown;
            DocumentComponent = new vdDocumentComponent();
            VectorDrawControl.SetShowLayoutTab(false);
            _commandLineHost.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region events
        public event EventHandler<CadSelectionChangedEventArgs> SelectionChanged;
        #endregion

        #region public properties
        public vdDocument VectorDrawDocument => DocumentComponent?.Document;

        public vdDocumentComponent DocumentComponent
        {
            get => (vdDocumentComponent)GetValue(DocumentComponentProperty);
            set => SetValue(DocumentComponentProperty, value);
        }

        public IReadOnlyCollection<PlaneInfo> AvailablePlaneInfos
        {
            get => (IReadOnlyCollection<PlaneInfo>)GetValue(AvailablePlaneInfosProperty);
            set => SetValue(AvailablePlaneInfosProperty, value);
        }

        public bool IsGreyedOut
        {
            get => (bool)GetValue(IsGreyedOutProperty);
            set => SetValue(IsGreyedOutProperty, value);
        }
        public IReadOnlyDictionary<string, int> SelectedHandles
        {
            get => (IReadOnlyDictionary<string, int>)GetValue(SelectedHandlesProperty);
            set => SetValue(SelectedHandlesProperty, value);
        }
        
        public PlaneInfo SelectedPlaneInfo
        {
            get => (PlaneInfo)GetValue(SelectedPlaneInfoProperty);
            set => SetValue(SelectedPlaneInfoProperty, value);
        }
        
        public ZoomMode SelectedZoomMode
        {
            get => (ZoomMode)GetValue(SelectedZoomModeProperty);
            set => SetValue(SelectedZoomModeProperty, value);
        }
        
        public bool AllowCadSelection { get; set; } = false;

        /// <summary>
        /// Besides hiding the scrollbars, a locked control swallows every key in both key handlers,
        /// so Escape cannot clear the selection either.
        /// </summary>
        public bool IsLocked
        {
            get => _lock;
            set
            {
                if (_lock != value)
                {
                    _lock = value;
                    VectorDrawControl.SetShowHscroll(!_lock);
                    VectorDrawControl.SetShowVscroll(!_lock);
                }
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Converts the int with ToEnum and takes effect only at the next SelectHandles call.
        /// </summary>
        public void SetAccentuationLineWeight(int lineWeight)
        {
            _accentuationLineWeight = lineWeight.ToEnum<VdConstLineWeight>();
        }

        /// <summary>
        /// Recolours every figure of the active layout, or restores the saved originals when color
        /// is null. A call with the current colour returns at once, so repeated grey-outs never
        /// overwrite the saved originals with grey values. For example, with DarkGray a red line is
        /// saved and then drawn dark grey with its own alpha kept, while text becomes transparent.
        /// </summary>
        public void SetColorOfAllCadEntities(DrawingColor? color, int? lineWeight = null)
        {
            if (_rgbBaseColor == color || VectorDrawDocument == null)
                return;

            VdConstLineWeight newLineWeight =
                lineWeight != null
                    ? lineWeight.Value.ToEnum<VdConstLineWeight>()
                    : _defaultLineWeightForSetColorOfAllCadEntities;

            DrawingColor? previousColor = _rgbBaseColor;
            _rgbBaseColor = color;
            if (_rgbBaseColor != null)
            {
                // Cleared only when no base colour was applied before, so originals captured
                // earlier are kept when switching between base colours.
                if (previousColor == null)
                    _penColorAndLineWeightDict.Clear();

                DrawingColor rgbBaseColor = _rgbBaseColor.Value;
                foreach (vdFigure figure in VectorDrawDocument.ActiveLayOut.Entities.OfType<vdFigure>())
                {
                    if (!_penColorAndLineWeightDict.ContainsKey(figure))
                        _penColorAndLineWeightDict.Add(figure, new AccentuationRestoreItem(figure));
                    if (figure is vdText)
                    {
                        figure.PenColor = _transparentColor;
                    }
                    else
                    {
                        figure.PenColor = new vdColor(rgbBaseColor, figure.PenColor.AlphaBlending);
                    }
                    figure.LineWeight = newLineWeight;
                    figure.Update();
                }
            }
            else
            {
                foreach (vdFigure figure in VectorDrawDocument.ActiveLayOut.Entities.OfType<vdFigure>())
                {
                    // Figures added after the colour was applied have no saved entry and are left
                    // as they are.
                    if (_penColorAndLineWeightDict.TryGetValue(figure, out AccentuationRestoreItem item))
                    {
                        item.RestoreColorAndLineWeight(figure);
                    }
                }

                _penColorAndLineWeightDict.Clear();
            }

            VectorDrawDocument.Redraw(false);
        }

        public void ToggleRoomsVisibility()
        {
        }

        /// <summary>
        /// Builds the drawing in a fresh component and assigns it last, so OnDocumentChanged sees a
        /// fully configured document. HiddenLayerNames must be set before this call, because layers
        /// are only switched off here.
        /// </summary>
        public void OpenDrawing(string fileName)
        {
            vdDocumentComponent result = new vdDocumentComponent();
            // New() initialises the document before Open loads the file into it.
            result.Document.New();
            var newDocument = result.Document;
            newDocument.Open(fileName);
            newDocument.ShowUCSAxis = false;
            newDocument.GridMode = false;
            newDocument.SnapMode = false;
            newDocument.GlobalRenderProperties.CrossSize = 6;
            newDocument.ActiveLayOut = newDocument.Model;
            newDocument.ActiveLayOut.BkColorEx = DefaultBackGroundColor;

            HideHiddenLayers(newDocument);

            DocumentComponent = result;
        }

        /// <summary>
        /// Replaces the drawing with an empty document instead of null, so VectorDrawDocument stays
        /// usable after closing.
        /// </summary>
        public void CloseDrawing()
        {
            vdDocumentComponent result = new vdDocumentComponent();
            result.Document.New();
            DocumentComponent = result;
        }

        /// <summary>
        /// Fits the view to all entities, then scales it by a factor of 1.1 and redraws.
        /// </summary>
        public void ZoomExtents()
        {
            VectorDrawDocument.ActiveLayOut.ZoomExtents();
            VectorDrawDocument.ActiveLayOut.ZoomScale(1.1d);
            VectorDrawDocument.Redraw(true);
        }

        /// <summary>
        /// Acts on SelectedHandles. Nothing happens when the mode is None or there are no keys.
        /// Center only moves the view centre, and every other mode, including the default
        /// ZoomAndCenter, zooms to a window around the selection.
        /// </summary>
        public void FocusHandles()
        {
            IEnumerable<string> handles = SelectedHandles?.Keys;
            if (SelectedZoomMode == ZoomMode.NoAction || !(handles?.Any() ?? false))
                return;

            if (SelectedZoomMode == ZoomMode.Center)
            {
                CenterHandles(handles);
            }
            else
            {
                ZoomHandles(handles);
            }
        }

        /// <summary>
        /// Both boxes are moved into view coordinates before ZoomService computes the window
        /// corners. When it returns null, the view is left unchanged.
        /// </summary>
        private void ZoomHandles(IEnumerable<string> handles)
        {
            if (VectorDrawDocument == null)
            {
                return;
            }

            Box boxOfHandles = GetMappedEntitiesFromHandles(handles)
                .GetBoundingBox(transformToWorld: true, noTraversal: false);

            boxOfHandles.TransformBy(VectorDrawDocument.ActiveLayOut.World2ViewMatrix);
            Box currentViewBox = VectorDrawDocument.ActiveLayOut.GetExtents();
            currentViewBox.TransformBy(VectorDrawDocument.ActiveLayOut.World2ViewMatrix);

            var zoomService = new ZoomService(1);
            Tuple<gPoint, gPoint> pair = zoomService.TryGetZoomPoints(boxOfHandles, 1, 0, currentViewBox);
            if (pair != null)
            {
                gPoint minPoint = pair.Item1;
                gPoint maxPoint = pair.Item2;
                VectorDrawDocument.ActiveLayOut.ZoomWindow(minPoint, maxPoint);
                VectorDrawDocument.Redraw(true);
            }
        }

        /// <summary>
        /// Keeps the current scale and moves the view centre to the middle of the selected figures'
        /// view-space box.
        /// </summary>
        private void CenterHandles(IEnumerable<string> handles)
        {
            Box boxOfHandles = GetMappedEntitiesFromHandles(handles)
                .GetBoundingBox(transformToWorld: true, noTraversal: true);

            boxOfHandles.TransformBy(VectorDrawDocument.ActiveLayOut.World2ViewMatrix);
            VectorDrawDocument.ActiveLayOut.ViewCenter = boxOfHandles.MidPoint;
            VectorDrawDocument.Redraw(isnavigate: true);
        }

        /// <summary>
        /// Shows the command line, waits for a single pick and maps the picked figure to a
        /// component id. The command line is collapsed again on every return path. A cancelled pick
        /// or an empty hit returns null. Otherwise the result is whatever the mapper gives, which
        /// is null when the figure belongs to no component.
        /// </summary>
        public string GetUserPickboxSelection(string prompt)
        {
            _commandLineHost.Visibility = Visibility.Visible;
            _commandLine.SelectDocument(VectorDrawDocument);
            _commandLine.BackColor = DrawingColor.Yellow;
            VectorDrawDocument.Prompt(prompt);
            vdFigure newEntity;
            gPoint point;
            StatusCode pickUserEntityResult = VectorDrawDocument.ActionUtility.getUserEntity(out newEntity, out point);
            VectorDrawDocument.Prompt("");
            if (pickUserEntityResult != StatusCode.Normal)
            {
                _commandLineHost.Visibility = Visibility.Collapsed;
                return null;
            }

            if (newEntity == null)
            {
                _commandLineHost.Visibility = Visibility.Collapsed;
                return null;
            }

            _commandLineHost.Visibility = Visibility.Collapsed;
            return ComponentsMapper.TryGetComponentIdFromFigureHandle(newEntity.Handle.ToStringValue());
        }

        /// <summary>
        /// Two-step window selection: first a corner point, then the opposite corner. Figures that
        /// map to no component are dropped. A component with several figures in the window appears
        /// once per figure. Cancelling either step returns an empty list, never null.
        /// </summary>
        public IEnumerable<string> GetUserWindowSelection(string prompt1, string prompt2)
        {
            _commandLineHost.Visibility = Visibility.Visible;

            List<string> result = new List<string>();

            VectorDrawDocument.Prompt(prompt1);
            StatusCode stateCode;
            gPoint point;
            stateCode = VectorDrawDocument.ActiveLayOut.ActionUtility.getUserPointDCS(out point);
            VectorDrawDocument.Prompt(string.Empty);
            if (point != null && stateCode == StatusCode.Normal)
            {
                VectorDrawDocument.Prompt(prompt2);
                vdSelection selection;
                Box box;
                StatusCode returnCode = VectorDrawDocument.ActiveLayOut.ActionUtility.getUserStartWindowSelection(true, point, out selection, out box);
                VectorDrawDocument.Prompt(string.Empty);
                if (returnCode == StatusCode.Normal)
                {
                    foreach (vdFigure figure in selection)
                    {
                        string componentId = ComponentsMapper.TryGetComponentIdFromFigureHandle(figure.Handle.ToStringValue());
                        if (componentId != null)
                        {
                            result.Add(componentId);
                        }
                    }
                }
            }

            _commandLineHost.Visibility = Visibility.Collapsed;

            return result;
        }
        #endregion

        #region private helpers
        private static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CadControl)d).OnDocumentChanged();
        }

        /// <summary>
        /// The saved originals belong to the previous document's figures, so they are discarded
        /// together with the base colour before the new document is wired in.
        /// </summary>
        private void OnDocumentChanged()
        {
            _penColorAndLineWeightDict.Clear();
            _rgbBaseColor = null;

            if (DocumentComponent == null)
            {
                return;
            }

            DocumentComponent.Document.Background = DefaultBackGroundColor;
            VectorDrawDocument.GripSelectionModified += Doc_GripSelectionModified;

            _accentuationController.SetDocument(VectorDrawDocument);
            VectorDrawControl.BaseControl.SetActiveDocument(VectorDrawDocument);
            VectorDrawDocument.OnGetGripPoints += _vectorDrawDocument_OnGetGripPoints;
            VectorDrawDocument.ZoomExtents();
            VectorDrawDocument.Redraw(true);
        }

        /// <summary>
        /// Cancelling grip-point generation means selected figures show no grip handles.
        /// </summary>
        private void _vectorDrawDocument_OnGetGripPoints(object sender, gPoints gripPoints, ref bool cancel)
        {
            cancel = true;
        }

        private void BaseControl_vdKeyDown(KeyEventArgs e, ref bool cancel)
        {
            if (IsLocked)
            {
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                OnEscape();
            }
        }

        private void BaseControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (IsLocked)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Switches automatic grips off and straight back on, so the flag always ends up true;
        /// nothing happens while no document is active.
        /// </summary>
        private void ClearSelection()
        {
            if (DocumentComponent == null || VectorDrawControl.BaseControl?.ActiveDocument == null)
            {
                return;
            }

            VectorDrawControl.BaseControl.ActiveDocument.EnableAutoGripOn = false;
            VectorDrawControl.BaseControl.ActiveDocument.EnableAutoGripOn = true;
        }


        /// <summary>
        /// Turns a user grip selection into SelectionChanged. Each component is reported once,
        /// however many of its figures were picked. The event is ignored unless AllowCadSelection
        /// is set, and also while either re-entrancy flag is set.
        /// </summary>
        private void Doc_GripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
        {
            if (!AllowCadSelection || DocumentComponent == null)
                return;

            if (_isInternalSelectionActive || _isExternalSelectionActive)
                return;

            try
            {
                _isInternalSelectionActive = true;

                var newSelectedHandles = new HashSet<string>();
                foreach (vdFigure selected in gripSelection)
                {
                    string figureHandle = selected.Handle.ToStringValue();
                    string componentId = ComponentsMapper.TryGetComponentIdFromFigureHandle(figureHandle);
                    if (componentId != null)
                    {
                        if (!newSelectedHandles.Contains(componentId))
                            newSelectedHandles.Add(componentId);
                    }
                }

                // Uses exact equality, so Shift+Ctrl does not count as deselection.
                bool isDeselection = Keyboard.Modifiers == ModifierKeys.Shift;
                UpdateSelection(newSelectedHandles, isDeselection);
                // The grips are cleared after reporting; what stays visible is only the
                // highlighting the host applies through SelectedHandles.
                ClearSelection();
            }
            finally
            {
                _isInternalSelectionActive = false;
            }
        }

        /// <summary>
        /// Despite the parameter name, the input is component ids. Each id is expanded into figure
        /// handles through the mapper, and handles whose figure is missing or deleted are skipped,
        /// so the result may be empty.
        /// </summary>
        private vdEntities GetMappedEntitiesFromHandles(IEnumerable<string> handles)
        {
            List<string> actualHandles = new List<string>();
            foreach (string componentId in handles)
            {
                string[] mappedHandles = ComponentsMapper.GetHandlesFromComponentId(componentId);
                actualHandles.AddRange(mappedHandles);
            }

            vdFigure[] figures = actualHandles
                .Select(TryFindFigureFromUndeletedHandle)
                .Where(figure => figure != null)
                .ToArray();

            vdEntities entities = new vdEntities(figures);
            return entities;
        }

        /// <summary>
        /// Reported as an empty, non-deselecting selection, which still needs AllowCadSelection to
        /// reach listeners.
        /// </summary>
        private void OnEscape()
        {
            UpdateSelection(Enumerable.Empty<string>());
        }

        private static void OnIsGreyedOutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (CadControl)d;
            control.OnIsGreyedOutChanged();
        }

        /// <summary>
        /// Greys out with DarkGray and the default line weight; clearing the flag restores the
        /// saved originals.
        /// </summary>
        private void OnIsGreyedOutChanged()
        {
            var color = IsGreyedOut ? (DrawingColor?)DrawingColor.DarkGray : null;
            SetColorOfAllCadEntities(color);
        }

        private static void OnSelectedPlaneInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (CadControl)d;
            control.OnSelectedPlaneInfoChanged();
        }

        /// <summary>
        /// A null plane is ignored, so clearing SelectedPlaneInfo leaves the current clipping in
        /// place.
        /// </summary>
        private void OnSelectedPlaneInfoChanged()
        {
            if (SelectedPlaneInfo == null)
                return;

            _planeClippingService.ClipPlane(
                VectorDrawDocument,
                AvailablePlaneInfos,
                SelectedPlaneInfo);
        }

        private static void OnSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = ((CadControl)d);
            control.OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            SelectHandles(SelectedHandles);
        }

        /// <summary>
        /// Builds one accentuation item per figure handle and passes the complete map to
        /// _accentuationController, then empties the grip selection. Each figure handle may belong
        /// to only one of the given components, because Dictionary.Add throws on a repeated handle.
        /// A null input yields an empty map.
        /// </summary>
        private void SelectHandles(IEnumerable<KeyValuePair<string, int>> componentIds)
        {
            if (_isExternalSelectionActive || VectorDrawDocument == null)
                return;

            try
            {
                _isExternalSelectionActive = true;
                var accentuationItemsDict = new Dictionary<string, AccentuationItem>();
                if (componentIds != null)
                {
                    foreach (KeyValuePair<string, int> componentIdKeyValue in componentIds)
                    {
                        string componentId = componentIdKeyValue.Key;
                        string[] handles = ComponentsMapper.GetHandlesFromComponentId(componentId);
                        int colorArgbValue = componentIdKeyValue.Value;
                        foreach (string handle in handles)
                        {
                            accentuationItemsDict.Add(
                                handle,
                                new AccentuationItem(
                                    DrawingColor.FromArgb(colorArgbValue),
                                    _accentuationLineWeight));
                        }
                    }
                }

                _accentuationController.Accentuate(accentuationItemsDict);
                VectorDrawDocument.GetGripSelection().RemoveAll();
            }
            finally
            {
                _isExternalSelectionActive = false;
            }
        }

        /// <summary>
        /// Looks the handle up as a vdFigure. Returns null both for unknown handles and for figures
        /// that are still present but marked deleted.
        /// </summary>
        private vdFigure TryFindFigureFromUndeletedHandle(string handle)
        {
            var result = VectorDrawDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;

            if (result == null || result.Deleted)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Only raises the event; the control's own SelectedHandles is not changed here.
        /// </summary>
        private void UpdateSelection(IEnumerable<string> handlesToSelect, bool isDeselection = false)
        {
            if (!AllowCadSelection || DocumentComponent == null)
                return;

            SelectionChanged?.Invoke(this, new CadSelectionChangedEventArgs(handlesToSelect, isDeselection));
        }

        /// <summary>
        /// Names that have no matching layer are skipped silently.
        /// </summary>
        private void HideHiddenLayers(vdDocument vectorDrawDocument)
        {
            foreach (string hiddenLayerName in HiddenLayerNames)
            {
                vdLayer layer = vectorDrawDocument.Layers.FindName(hiddenLayerName);
                if (layer != null)
                {
                    layer.On = false;
                }
            }
        }
        #endregion
    }
}
