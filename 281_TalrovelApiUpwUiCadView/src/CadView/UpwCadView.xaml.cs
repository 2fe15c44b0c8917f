/*
 * A WPF control that shows a project document in the CAD control and exposes its state as
 * dependency properties for binding. Setting Document builds a fresh VectorDraw document,
 * recognises the drawing type, picks a view for it, then draws components and rooms through
 * DrawComponentsService. Symbol-definition requests from that service and selection changes from
 * the inner control are raised again as this control's own events. Most other members pass
 * straight through to ExtendedCadCtrl.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Api.Upw.Ui.CadView.Services;
using Talrovel.Api.Upw.Ui.Contracts;

namespace Talrovel.Api.Upw.Ui.CadView
{
    public partial class UpwCadView : ICadHandleColorizer, ICadUserSelection
    {
        public static readonly DependencyProperty AvailablePlaneInfosProperty =
            DependencyProperty.Register(nameof(AvailablePlaneInfos), typeof(IReadOnlyCollection<PlaneInfo>),
                typeof(UpwCadView));

        public static readonly DependencyProperty CanSelectZoomModeProperty =
            DependencyProperty.Register(nameof(CanSelectZoomMode), typeof(bool), typeof(UpwCadView),
                new PropertyMetadata(true));

        public static readonly DependencyProperty DocumentProperty =
            DependencyProperty.Register(nameof(Document), typeof(UpwDocument), typeof(UpwCadView),
                new FrameworkPropertyMetadata(DocumentChanged));

        public static readonly DependencyProperty IsGreyedOutProperty =
            DependencyProperty.Register(nameof(IsGreyedOut), typeof(bool), typeof(UpwCadView));

        /// <summary>
        /// Maps an entity handle to an ARGB colour integer; CadBitmapRenderer fills it in exactly
        /// this form.
        /// </summary>
        public static readonly DependencyProperty SelectedHandlesProperty =
            DependencyProperty.Register(nameof(SelectedHandles), typeof(IReadOnlyDictionary<string, int>),
                typeof(UpwCadView));

        public static readonly DependencyProperty SelectedPlaneInfoProperty =
            DependencyProperty.Register(nameof(SelectedPlaneInfo), typeof(PlaneInfo), typeof(UpwCadView));

        public static readonly DependencyProperty SelectedZoomModeProperty =
            DependencyProperty.Register(nameof(SelectedZoomMode), typeof(ZoomMode), typeof(UpwCadView),
                new PropertyMetadata(ZoomMode.ZoomAndCenter));

        private readonly DrawingTypRecognitionService _drawingTypRecognitionService;

        public UpwCadView()
        {
            InitializeComponent();
            // This mapper has no document; it is replaced by one bound to the real drawing every
            // time a Document is set.
            ExtendedCadCtrl.ComponentsMapper =  new DrawComponentsService(null);

            _drawingTypRecognitionService = new DrawingTypRecognitionService();
        }

        public event EventHandler<IUpwSymbolDefinition> CreateSymbolDefinition;

        public event EventHandler<CadSelectionChangedEventArgs> SelectionChanged;

        public bool AllowCadSelection
        {
            get => ExtendedCadCtrl.AllowCadSelection;
            set => ExtendedCadCtrl.AllowCadSelection = value;
        }

        public IReadOnlyCollection<PlaneInfo> AvailablePlaneInfos
        {
            get => (IReadOnlyCollection<PlaneInfo>) GetValue(AvailablePlaneInfosProperty);
            set => SetValue(AvailablePlaneInfosProperty, value);
        }

        public bool CanSelectZoomMode
        {
            get => (bool) GetValue(CanSelectZoomModeProperty);
            set => SetValue(CanSelectZoomModeProperty, value);
        }

        public UpwDocument Document
        {
            get => (UpwDocument) GetValue(DocumentProperty);
            set => SetValue(DocumentProperty, value);
        }


        public bool IsGreyedOut
        {
            get => (bool) GetValue(IsGreyedOutProperty);
            set => SetValue(IsGreyedOutProperty, value);
        }

        public IReadOnlyDictionary<string, int> SelectedHandles
        {
            get => (IReadOnlyDictionary<string, int>) GetValue(SelectedHandlesProperty);
            set => SetValue(SelectedHandlesProperty, value);
        }

        public PlaneInfo SelectedPlaneInfo
        {
            get => (PlaneInfo) GetValue(SelectedPlaneInfoProperty);
            set => SetValue(SelectedPlaneInfoProperty, value);
        }

        public ZoomMode SelectedZoomMode
        {
            get => (ZoomMode) GetValue(SelectedZoomModeProperty);
            set => SetValue(SelectedZoomModeProperty, value);
        }

        /// <summary>
        /// Null while the inner control has no document component, so callers must have set
        /// Document first.
        /// </summary>
        internal vdDocument VectorDrawDocument => ExtendedCadCtrl.DocumentComponent?.Document;

        public void FocusHandles()
        {
            ExtendedCadCtrl.FocusHandles();
        }

        /// <summary>
        ///     Requests the selection of a single object by pickbox.
        /// </summary>
        public string GetUserPickboxSelection(string prompt)
        {
            return ExtendedCadCtrl.GetUserPickboxSelection(prompt);
        }

        /// <summary>
        ///     Requests window selection from the user.
        /// </summary>
        public IEnumerable<string> GetUserWindowSelection(string prompt1, string prompt2)
        {
            return ExtendedCadCtrl.GetUserWindowSelection(prompt1, prompt2);
        }

        public void SetAccentuationLineWeight(int lineWeight)
        {
            ExtendedCadCtrl.SetAccentuationLineWeight(lineWeight);
        }


        public void SetColorOfAllCadEntities(System.Drawing.Color? color, int? lineWeight = null)
        {
            ExtendedCadCtrl.SetColorOfAllCadEntities(color, lineWeight);
        }

        public void ZoomExtents()
        {
            ExtendedCadCtrl.ZoomExtents();
        }

        /// <summary>
        /// This static WPF callback forwards to the instance, so each new Document value rebuilds
        /// the drawing.
        /// </summary>
        private static void DocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((UpwCadView) d).OnDocumentChanged();
        }

        private void ExtendedCadControl_OnSelectionChanged(object sender, CadSelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        private bool IsSchema(DrawingType drawingType)
        {
            // A network spread only along X and Z is a schematic (side view); its rooms are drawn
            // as schematics and it gets the front view below.
            return drawingType == DrawingType.XzDrawingType;
        }

        private void OnDefineSymbol(object sender, IUpwSymbolDefinition upwSymbolDefinition)
        {
            CreateSymbolDefinition?.Invoke(this, upwSymbolDefinition);
        }

        private void OnDocumentChanged()
        {
            // A null Document returns at once and clears nothing, so the last drawing stays
            // displayed.
            if (Document == null)
                return;
            // A new VectorDraw document is made each time, so no entities carry over from the
            // previous Document.
            var vectorDrawDocumentComponent = new vdDocumentComponent();
            vectorDrawDocumentComponent.Document.New();
            IsGreyedOut = false;
            var vectorDrawDocument = vectorDrawDocumentComponent.Document;
            ExtendedCadCtrl.DocumentComponent = vectorDrawDocumentComponent;
            vectorDrawDocument.CommandAction.View3D("SHADE");
            var drawingType = _drawingTypRecognitionService.GetdrawingType(Document);
            // The view must be chosen before drawing because the returned top-view flag is passed
            // to DrawComponents.
            var topView = SetOptimalViewForDrawingType(vectorDrawDocument, drawingType);
            var drawComponentsService =
                new DrawComponentsService(vectorDrawDocument);
            
            ExtendedCadCtrl.ComponentsMapper = drawComponentsService;
            
            // This is subscribed before DrawComponents so that symbol definitions requested while
            // drawing reach CreateSymbolDefinition.
            drawComponentsService.DefineSymbol += OnDefineSymbol;

            // Rooms are optional; when the list is null only components are drawn. They are drawn
            // first, so that consumer blocks can be turned away from the walls of their room.
            var roomMappings = new RoomMapping[0];
            if (Document.Rooms != null)
            {
                var drawRoomsResult = drawComponentsService.DrawRooms(Document.Rooms, IsSchema(drawingType));
                roomMappings = drawComponentsService.GetRoomMappingsFromUpwRoom(Document.Rooms, drawRoomsResult.BuildingRoomHandles);
            }

            drawComponentsService.DrawComponents(Document.Components, topView, roomMappings);

            // Zooming runs after rooms and components are drawn, so the extents include both.
            vectorDrawDocument.ZoomExtents();                 
            vectorDrawDocument.Redraw(true);
        }

        /// <returns>topView</returns>
        private bool SetOptimalViewForDrawingType(vdDocument vectorDrawDocument, DrawingType drawingType)
        {
            var topView = false;
            // A floor plan (X and Y) and an empty network get VTop with the world UCS. A
            // schematic (X and Z) gets VFront. Every other type gets VISW with the world UCS. The
            // flag is therefore true for every type except the schematic.
            switch (drawingType)
            {
                
                case DrawingType.XyDrawingType:
                    vectorDrawDocument.CommandAction.View3D("VTop");
                    topView = true;
                    vectorDrawDocument.CommandAction.UCSWorld();
                    break;

                case DrawingType.NoneDrawigType:
                    vectorDrawDocument.CommandAction.View3D("VTop");
                    topView = true;
                    vectorDrawDocument.CommandAction.UCSWorld();
                    break;

                case DrawingType.XzDrawingType:
                    vectorDrawDocument.CommandAction.View3D("VFront");
                    topView = false;
                    // This is the only branch that takes the UCS from the current view instead of
                    // the world.
                    vdCommandAction.UCSV(vectorDrawDocument);
                    break;

                default:
                    vectorDrawDocument.CommandAction.View3D("VISW");
                    topView = true;
                    vectorDrawDocument.CommandAction.UCSWorld();
                    break;
            }

            return topView;
        }
    }
}
