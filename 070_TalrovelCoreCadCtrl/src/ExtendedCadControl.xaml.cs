/*
 * Wraps an inner CadControl with a toolbar of preset views, zoom to extents and a room-layer
 * toggle, and exposes the shown document and selection state as dependency properties. Selection,
 * colouring, pickbox and window prompts, zooming and focusing are forwarded unchanged to the inner
 * control. The toolbar handlers act directly on the vdDocument taken from DocumentComponent.
 * Setting DocumentComponent triggers the view cube setup, and every handler does nothing when
 * there is no document. SelectionChanged from the inner control is re-raised with this control as
 * sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.CadCtrl.Implementation;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadCtrl
{
    public partial class ExtendedCadControl : ICadHandleColorizer, ICadUserSelection
    {
        /// <summary>
        /// The Rooms button looks up this name in the document's layer table; a drawing without a
        /// layer of exactly this name makes the toggle do nothing.
        /// </summary>
        public const string RoomLayer = "$Rooms$";
        /// <summary>
        /// View names handed to CommandAction.View3D by the toolbar handlers; each button maps to
        /// one of these constants, so changing a value changes which preset that button shows.
        /// </summary>
        private const string BackView = "VBack";
        private const string BottomView = "VBottom";
        public const string FrontView = "VFront";
        private const string LeftView = "VLeft";
        private const string NeView = "VINE";
        private const string NwView = "VINW";
        private const string RightView = "VRight";
        private const string SeView = "VISE";
        public const string SwView = "VISW";
        public const string TopView = "VTop";

        /// <summary>
        /// Holds the VectorDraw component whose Document is shown; any change, including to null,
        /// runs OnDocumentChanged through the static callback.
        /// </summary>
        public static DependencyProperty DocumentComponentProperty = DependencyProperty.Register(
            nameof(DocumentComponent), typeof(vdDocumentComponent), typeof(ExtendedCadControl),
            new FrameworkPropertyMetadata(OnDocumentChanged));

        public static readonly DependencyProperty AvailablePlaneInfosProperty = DependencyProperty.Register(
            nameof(AvailablePlaneInfos), typeof(IReadOnlyCollection<PlaneInfo>), typeof(ExtendedCadControl));

        public static readonly DependencyProperty IsGreyedOutProperty = DependencyProperty.Register(
            nameof(IsGreyedOut), typeof(bool), typeof(ExtendedCadControl));

        /// <summary>
        /// Satisfies the set-only SelectedHandles member of ICadHandleColorizer; keys are figure
        /// handles.
        /// </summary>
        public static readonly DependencyProperty SelectedHandlesProperty = DependencyProperty.Register(
            nameof(SelectedHandles), typeof(IReadOnlyDictionary<string, int>), typeof(ExtendedCadControl));

        public static readonly DependencyProperty SelectedPlaneInfoProperty = DependencyProperty.Register(
            nameof(SelectedPlaneInfo), typeof(PlaneInfo), typeof(ExtendedCadControl));

        /// <summary>
        /// Defaults to ZoomAndCenter when nothing is bound or set.
        /// </summary>
        public static readonly DependencyProperty SelectedZoomModeProperty = DependencyProperty.Register(
            nameof(SelectedZoomMode),
            typeof(ZoomMode),
            typeof(ExtendedCadControl),
            new PropertyMetadata(ZoomMode.ZoomAndCenter));

        public static readonly DependencyProperty CanSelectZoomModeProperty = DependencyProperty.Register(
            nameof(CanSelectZoomMode),
            typeof(bool),
            typeof(ExtendedCadControl),
            new PropertyMetadata(true));

        public ExtendedCadControl()
        {
            InitializeComponent();
        }

        public event EventHandler<CadSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Re-raises the inner control's selection change with this control as sender, so consumers
        /// never see the inner CadControl; the event args pass through unchanged.
        /// </summary>
        private void CadCtrl_OnSelectionChanged(object sender, CadSelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Null whenever DocumentComponent is null; every handler below relies on that through
        /// null-conditional calls.
        /// </summary>
        public vdDocument VectorDrawDocument => DocumentComponent?.Document;

        /// <summary>
        /// Pure pass-through to the inner CadControl; the state lives there, not in this wrapper.
        /// </summary>
        public bool AllowCadSelection
        {
            get => this.CadCtrl.AllowCadSelection;
            set => this.CadCtrl.AllowCadSelection = value;
        }

        public IComponentsMapper ComponentsMapper
        {
            get => this.CadCtrl.ComponentsMapper;
            set => this.CadCtrl.ComponentsMapper = value;
        }

        public vdDocumentComponent DocumentComponent
        {
            get => (vdDocumentComponent)GetValue(DocumentComponentProperty);
            set => SetValue(DocumentComponentProperty, value);
        }

        public IReadOnlyCollection<PlaneInfo> AvailablePlaneInfos
        {
            get => (IReadOnlyCollection<PlaneInfo>)GetValue(ExtendedCadControl.AvailablePlaneInfosProperty);
            set => SetValue(ExtendedCadControl.AvailablePlaneInfosProperty, value);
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

        public bool CanSelectZoomMode
        {
            get => (bool)GetValue(CanSelectZoomModeProperty);
            set => SetValue(CanSelectZoomModeProperty, value);
        }

        private static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedCadControl)d).OnDocumentChanged();
        }

        /// <summary>
        /// Runs after each DocumentComponent change and configures the new document's view cube:
        /// forced 3D, coordinates shown, no active corner, smallest size. A null document leaves
        /// everything untouched, and the previous document's cube settings are not reverted.
        /// </summary>
        private void OnDocumentChanged()
        {
            if (null == VectorDrawDocument)
                return;

            VectorDrawDocument.ViewCube.Display =
                vdViewCube.ViewCubeDisplayFlags.visible |
                vdViewCube.ViewCubeDisplayFlags.defaultDisplay |
                vdViewCube.ViewCubeDisplayFlags.force3dMode |
                vdViewCube.ViewCubeDisplayFlags.showCoordinates |
                vdViewCube.ViewCubeDisplayFlags.noActiveCorner;
            VectorDrawDocument.ViewCube.Size = vdViewCube.CubeSize.xSmall;
        }

        /// <summary>
        /// This member and the colouring, prompt, zoom and focus members after it implement
        /// ICadHandleColorizer and ICadUserSelection by delegating straight to the inner control.
        /// </summary>
        public void SetAccentuationLineWeight(int lineWeight)
        {
            this.CadCtrl.SetAccentuationLineWeight(lineWeight);
        }

        public void SetColorOfAllCadEntities(System.Drawing.Color? color, int? lineWeight = null)
        {
            this.CadCtrl.SetColorOfAllCadEntities(color, lineWeight);
        }

        public string GetUserPickboxSelection(string prompt)
        {
            return this.CadCtrl.GetUserPickboxSelection(prompt);
        }

        public IEnumerable<string> GetUserWindowSelection(string prompt1, string prompt2)
        {
            return this.CadCtrl.GetUserWindowSelection(prompt1, prompt2);
        }

        public void ZoomExtents()
        {
            this.CadCtrl.ZoomExtents();
        }

        public void FocusHandles()
        {
            this.CadCtrl.FocusHandles();
        }

        /// <summary>
        /// Each view handler selects a preset through View3D; with no document the null-conditional
        /// turns the click into a no-op.
        /// </summary>
        private void OnView_Back(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(BackView);
        }

        private void OnView_Bottom(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(BottomView);
        }

        private void OnView_Front(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(FrontView);
        }

        private void OnView_Left(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(LeftView);
        }

        private void OnView_No(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(NeView);
        }

        private void OnView_Nw(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(NwView);
        }

        private void OnView_Right(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(RightView);
        }

        private void OnView_So(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(SeView);
        }

        private void OnView_Sw(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(SwView);
        }

        private void OnView_Top(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.CommandAction.View3D(TopView);
        }

        /// <summary>
        /// Zooms to the drawing extents and forces a full redraw; both calls are skipped when no
        /// document is loaded.
        /// </summary>
        private void OnZoomLimits(object sender, RoutedEventArgs e)
        {
            VectorDrawDocument?.ZoomExtents();
            VectorDrawDocument?.Redraw(true);
        }

        private void OnToggleRoomsVisibility(object sender, RoutedEventArgs e)
        {
            // FindName returns a general object, so it is cast; a missing document or missing
            // layer yields null, and the click then does nothing.
            vdLayer layer = (vdLayer)VectorDrawDocument?.Layers.FindName(RoomLayer);

            if (layer != null)
            {
                // A frozen layer is not displayed, so each click flips the rooms between hidden
                // and shown; the redraw makes the change visible at once.
                layer.Frozen = !layer.Frozen;
                VectorDrawDocument.Redraw(true);
            }
        }
    }
}
