/*
 * Hosts a VectorDraw drawing control and its command line inside a document view, and routes
 * keyboard, mouse, prompt and progress events from the control to the view model, the command
 * interpreter, the status bar and the context menu. The constructor creates a new vdDocument,
 * makes it the active document of the control and the command line, stores it in the view model
 * and subscribes all handlers. OnViewClosed and Dispose later remove them in two groups. A static
 * hook wraps the application's window-scaling callback once per process, and a static scaling
 * event refreshes the layout tabs. Read-only mode blocks editing input but still allows Escape and
 * zooming.
 */
using Talrovel.Common.UiServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.CadApi.Ui.Dialogs;
using Talrovel.Core.CadApi.Ui.ViewModels;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.Views;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace Talrovel.Studio.CadApi.PelneFen.Views
{
    public partial class PelneFenView : DocumentView, IPelneFenView
    {
        /// <summary>
        /// The prompt text that counts as idle: Document_PromptChanging paints the command line
        /// white for it or for an empty prompt, and yellow for any other prompt.
        /// </summary>
        public const string DefaultPrompt = "Befehl:";
        private readonly IGlobalEventAggregator _aggregator;
        private readonly ICommandInterpreter _commandInterpreter;
        private readonly PelneFenContextMenuProvider _contextMenuProvider;
        private readonly IStatusBar _statusBar;
        /// <summary>
        /// Set on every vdMouseDown to whether a command was active at the time of the press.
        /// </summary>
        private bool _doNotShowContextMenu;
        /// <summary>
        /// Backing field of ReadOnly; it is written only through the setter so the Click handler is
        /// attached at most once.
        /// </summary>
        private bool _lock;
        /// <summary>
        /// Static, so the first view ever constructed captures the original scaling callback and
        /// every later instance shares it; the null check keeps the hook from wrapping itself.
        /// </summary>
        private static Action<double, Window, FrameworkElement> _applyScaleFactorOld;
        /// <summary>
        /// Captured at construction so that scaling events for other windows can be ignored.
        /// </summary>
        private readonly Window _applicationWindow;

        public PelneFenView(
            PelneFenViewModel viewModel,
            ICommandInterpreter commandInterpreter,
            PelneFenContextMenuProvider pelneFenContextMenuProvider,
            IStatusBar statusBar,
            IGlobalEventAggregator aggregator)
        {
            if (_applyScaleFactorOld == null)
            {
                // The previous callback is kept so ApplyScaleFactor can delegate to it; the static
                // ApplyScaleFactor becomes the new global callback.
                _applyScaleFactorOld = Talrovel.Ui.Wpf.Services.WindowScaling.ApplyScaleFactorCallback;
                Talrovel.Ui.Wpf.Services.WindowScaling.ApplyScaleFactorCallback = ApplyScaleFactor;
            }

            InitializeComponent();
            ViewModel = viewModel;
            _commandInterpreter = commandInterpreter;
            _contextMenuProvider = pelneFenContextMenuProvider;
            _statusBar = statusBar;
            _aggregator = aggregator;
            // This selects whatever document the view model held before; the lines below create a
            // new vdDocument and select it, so the command line ends up bound to the new document.
            _commandLine.SelectDocument(ViewModel.Document);

            _commandLine.CommandExecute += _commandLine_CommandExecute;

            // A new drawing document is created for each view and becomes the document of the
            // control, the command line and the view model, in that order.
            vdDocument vDoc = new vdDocumentComponent().Document;
            BaseControl.SetActiveDocument(vDoc);
            CommandLineControl.SelectDocument(vDoc);
            ViewModel.Document = vDoc;
            ViewModel.Layers.RegisterEvents(BaseControl, vDoc);
            // Prompt changes recolour the command line.
            vDoc.OnPrompt += Document_PromptChanging;

            //Events
            BaseControl.vdDoubleClick += BaseControl_vdDoubleClick;
            BaseControl.vdKeyDown += BaseControl_vdKeyDown;
            BaseControl.Progress += BaseControl_Progress;
            BaseControl.MouseMoveAfter += BaseControl_MouseMoveAfter;
            // Some handlers go straight to the view model, so they must be removed in OnViewClosed
            // while ViewModel still returns it.
            BaseControl.GripSelectionModified += viewModel.BaseControl_GripSelectionModified;
            BaseControl.ActionLayoutActivated += BaseControl_ActionLayoutActivated;
            BaseControl.AfterNewDocument += viewModel.BaseControl_AfterNewDocument;

            BaseControl.AfterOpenDocument += BaseControl_AfterOpenDocument;

            BaseControl.Click += BaseControl_Click;
            BaseControl.KeyDown += BaseControl_KeyDown;
            BaseControl.ActionEnd += viewModel.BaseControl_ActionEnd;
            // AfterNewDocument is removed and subscribed again here, so the view model handler runs
            // once per event. OnViewClosed removes it twice; the second removal has no effect.
            BaseControl.AfterNewDocument -= viewModel.BaseControl_AfterNewDocument;
            BaseControl.AfterNewDocument += viewModel.BaseControl_AfterNewDocument;

            BaseControl.MouseDown += BaseControl_MouseDown;
            // Removed in OnViewClosed only after base.OnViewClosed has raised ViewClosed.
            ViewClosed += viewModel.CadView_ViewClosed;
            Loaded += PelneFenView_Loaded;
            BaseControl.vdMouseDown += BaseControl_vdMouseDown;

            _applicationWindow = Application.Current.MainWindow;
            // The event is static, so it holds a reference to this view until Dispose removes the
            // handler.
            Talrovel.Ui.Wpf.Services.WindowScaling.LayoutTransformChanged += WindowScalingOnLayoutTransformChanged;
        }

        private void WindowScalingOnLayoutTransformChanged(object sender, Talrovel.Ui.Wpf.Services.LayoutTransformChangedEventArgs args)
        {
            // Ignores events from other windows and scaling changes that ended with an exception.
            if (args.RootWindow != _applicationWindow || args.Exception != null)
            {
                return;
            }

            ScrollControl?.SetShowLayoutTab(true);
            // A refresh is done only when the scale shrinks, for example from 1.5 to 1.25; growing
            // only shows the layout tab again.
            if (args.NewScaling < args.OldScaling)
            {
                ScrollControl?.Refresh();
            }
        }

        /// <summary>
        /// Replacement for the global scaling callback. When the current transform's horizontal
        /// scale (M11) is above 1.75 and the request is exactly 1, it first applies 1.75 and then
        /// 1. For example, M11 = 2.0 and scaleFactor 1 give old(1.75) then old(1), while M11 = 1.5
        /// gives old(1) only.
        /// </summary>
        public static void ApplyScaleFactor(
            double scaleFactor,
            Window rootWindow,
            FrameworkElement mainChild)
        {
            if (mainChild.LayoutTransform.Value.M11 > 1.75 && Math.Abs(scaleFactor - 1) < double.Epsilon)
            {
                _applyScaleFactorOld(1.75, rootWindow, mainChild);
            }
            _applyScaleFactorOld(scaleFactor, rootWindow, mainChild);
        }

        /// <summary>
        /// Returns the vdDrawBaseControl.
        /// </summary>
        public VectorDrawBaseControl BaseControl
        {
            get
            {
                // The drawing control lives inside the scrollable control; if CadControlHost.Child
                // is not a vdScrollableControl, ScrollControl is null and this throws.
                return ScrollControl.BaseControl;
            }
        }

        public vdCommandLine CommandLineControl
        {
            get
            {
                return _commandLine;
            }
        }

        public bool IsAccessible { get => ViewModel.IsAccessible; set => ViewModel.IsAccessible = value; }

        private vdScrollableControl.vdScrollableControl ScrollControl
        {
            get
            {
                return CadControlHost.Child as vdScrollableControl.vdScrollableControl;
            }
        }


        /// <summary>
        /// Gets or sets the view model which is used as data context.
        /// </summary>
        public PelneFenViewModel ViewModel
        {
            // Returns null when DataContext holds another type or was cleared by Dispose, which is
            // why several handlers check ViewModel for null.
            get => DataContext as PelneFenViewModel;
            set => DataContext = value;
        }

        /// <summary>
        /// Gets or sets a value indicating, whether the document is locked.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _lock;
            }
            set
            {
                // Acts only on a real change, so Click is never subscribed twice and
                // PropertyChanged is not raised for repeated values.
                if (_lock != value)
                {
                    _lock = value;
                    if (_lock)
                    {
                        // In read-only mode a click no longer moves focus to the drawing, and the
                        // command line is disabled; the cast throws if the host's child is not a
                        // vdCommandLine.
                        BaseControl.Click -= BaseControl_Click;
                        ((vdCommandLine)_commandLineHost.Child).Enabled = false;
                    }
                    else
                    {
                        BaseControl.Click += BaseControl_Click;
                        ((vdCommandLine)_commandLineHost.Child).Enabled = true;
                    }

                    OnPropertyChanged(nameof(ReadOnly));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating, whether the command line is visible.
        /// </summary>
        public bool IsCommandLineVisible
        {
            // Reads only the host's visibility; the setter always changes the splitter together
            // with it.
            get => _commandLineHost.Visibility == Visibility.Visible;
            set
            {
                if (value)
                {
                    _commandLineHost.Visibility = System.Windows.Visibility.Visible;
                    _splitter.Visibility = System.Windows.Visibility.Visible;
                    return;
                }

                _commandLineHost.Visibility = System.Windows.Visibility.Collapsed;
                _splitter.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public vdDocument vdDocument => ViewModel.Document;

        /// <summary>
        /// Focuses the drawing control.
        /// </summary>
        public void FocusDrawing()
        {
            _cadControl.Focus();
        }

        private void BaseControl_Progress(object sender, long percent, string jobDescription)
        {
            // At 0 and 100 percent no job is running, so the status bar is reset; any value in
            // between shows the job description.
            if (percent == 0 || percent == 100)
            {
                _statusBar.SetDefaultStatusText();
                return;
            }

            _statusBar.StatusText = jobDescription;
        }

        /// <summary>
        /// Disposes the instance and also all disposable fields.
        /// </summary>
        public override void Dispose()
        {
            // base.Dispose runs first, and then the static scaling subscription is removed so the
            // static event no longer keeps this view alive.
            base.Dispose();
            Talrovel.Ui.Wpf.Services.WindowScaling.LayoutTransformChanged -= WindowScalingOnLayoutTransformChanged;
            _commandLine.CommandExecute -= _commandLine_CommandExecute;

            // The command line is detached from its document before it is disposed.
            _commandLine.SelectDocument(null);
            _commandLine.Dispose();
            // These three drawing-control handlers are removed here, not in OnViewClosed, which
            // removes the others.
            _cadControl.BaseControl.vdDoubleClick -= BaseControl_vdDoubleClick;
            _cadControl.BaseControl.vdKeyDown -= BaseControl_vdKeyDown;
            Loaded -= PelneFenView_Loaded;
            _cadControl.BaseControl.vdMouseDown -= BaseControl_vdMouseDown;

            // remove child controls and breake unused references to avoid memory leaks
            CadControlHost.DataContext = null;
            CadControlHost.Child = null;
            CadControlHost.Dispose();
            _commandLineHost.DataContext = null;
            _commandLineHost.Child = null;
            _commandLineHost.Dispose();
            // After this ViewModel returns null, and after the next lines _cadControl and
            // _commandLine are null, so handlers that still run must check for that.
            DataContext = null;

            _cadControl.Dispose();
            _cadControl = null;
            _commandLine = null;
            MainGrid.Children.Clear();
        }

        private CadDocument TryGetCadDocument()
        {
            // Null when the view's document is not an IDwgDocument.
            return (Document as IDwgDocument)?.CadDocument;
        }

        protected override void OnViewActivated()
        {
            base.OnViewActivated();
            TryGetCadDocument()?.Activate();
        }

        protected override void OnViewDeactivated()
        {
            base.OnViewDeactivated();
            // Leaving the view aborts any running command by sending Escape until no open loop is
            // left.
            CancelActiveCommands();
        }

        private void CancelActiveCommands()
        {
            var drawing = (Document as IDwgDocument)?.CadDocument as VectorDrawDocument;
            while (true)
            {
                // OpenLoops counts nested running commands; a missing drawing or command action
                // counts as 0, so the loop ends at once. For example, 2 loops need two Escapes: 2
                // to 1, then 1 to 0.
                var openLoops = drawing?.vdDocument?.CommandAction?.OpenLoops ?? 0;
                if (openLoops <= 0)
                {
                    break;
                }

                drawing?.SendEscape();

                // fallback strategy
                // OpenLoops should always decrease when ESC is pressed
                // avoid infinity loop!
                if ((drawing?.vdDocument?.CommandAction?.OpenLoops ?? 0) >= openLoops)
                {
                    // Thrown when an Escape does not lower the count, which bounds the loop
                    // instead of letting it repeat forever.
                    throw new Exception("Fehler in VectorDraw: OpenLoops property ändert sich nicht, wenn ein Command per ESC abgebrochen wird.");
                }
            }
        }

        protected override void OnViewClosed()
        {
            //Unregister events
            BaseControl.Progress -= BaseControl_Progress;
            BaseControl.MouseMoveAfter -= BaseControl_MouseMoveAfter;
            BaseControl.GripSelectionModified -= ViewModel.BaseControl_GripSelectionModified;
            BaseControl.ActionLayoutActivated -= BaseControl_ActionLayoutActivated;
            BaseControl.AfterNewDocument -= ViewModel.BaseControl_AfterNewDocument;
            BaseControl.AfterOpenDocument -= BaseControl_AfterOpenDocument;
            BaseControl.Click -= BaseControl_Click;
            BaseControl.KeyDown -= BaseControl_KeyDown;
            BaseControl.ActionEnd -= ViewModel.BaseControl_ActionEnd;
            BaseControl.AfterNewDocument -= ViewModel.BaseControl_AfterNewDocument;
            BaseControl.MouseDown -= BaseControl_MouseDown;

            // OnViewClosed will dispose view model object
            // we have to unsubscribe at the end of stack
            var viewModel = ViewModel;
            base.OnViewClosed();
            ViewClosed -= viewModel.CadView_ViewClosed;
        }

        internal void BaseControl_ActionLayoutActivated(object sender, vdLayout deactivated, vdLayout activated)
        {
            // The grip selection of a layout is looked up by a name built from the activated
            // layout's handle; figures in it stop showing grips, and the cast throws if an element
            // is not a vdFigure.
            var existingGrip = ViewModel.Document.Selections.FindName("VDGRIPSET_" + activated.Handle.ToStringValue());
            if (existingGrip != null)
            {
                foreach (var element in existingGrip)
                {
                    ((vdFigure)element).ShowGrips = false;
                }
            }

            // The property grid is cleared on each layout switch.
            ViewModel.PropertyView.SelectedObject = null;
            _cadControl.BaseControl.ReFresh();
        }

        internal void BaseControl_AfterOpenDocument(object sender)
        {
            // The handler removes itself, so InitializeDocument runs only for the first document
            // opened in this control.
            _cadControl.BaseControl.AfterOpenDocument -= BaseControl_AfterOpenDocument;
            ViewModel.InitializeDocument();
        }

        internal void BaseControl_Click(object sender, EventArgs e)
        {
            // Focus goes to the WPF host first and then to the WinForms control inside it.
            CadControlHost.Focus();
            _cadControl.BaseControl.Focus();
        }

        internal void BaseControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The handler can still fire after Dispose has cleared DataContext.
            if (ViewModel == null)
            {
                return;
            }
            if (!ReadOnly)
            {
                switch (e.KeyCode)
                {
                    // F3, F7, F8 and F9 toggle OSNAP, GRID, ORTHO and SNAP on the view model, and
                    // they are marked handled, which causes a redraw below.
                    case System.Windows.Forms.Keys.F3:
                        {
                            ViewModel.OSNAP = !ViewModel.OSNAP;
                            e.Handled = true;
                            break;
                        }

                    case System.Windows.Forms.Keys.F7:
                        {
                            ViewModel.GRID = !ViewModel.GRID;
                            e.Handled = true;
                            break;
                        }

                    case System.Windows.Forms.Keys.F8:
                        {
                            ViewModel.ORTHO = !ViewModel.ORTHO;
                            e.Handled = true;
                            break;
                        }

                    case System.Windows.Forms.Keys.F9:
                        {
                            ViewModel.SNAP = !ViewModel.SNAP;
                            e.Handled = true;
                            break;
                        }

                    case System.Windows.Forms.Keys.Delete:
                        // Delete erases through the document's command action; it is marked
                        // handled as well.
                        vdCommandAction.EraseEx(ViewModel.Document);
                        e.Handled = true;
                        break;

                    default:
                        var currentLayout = ViewModel.Document.GetSaveLayout();
                        var overAllActiveAction = currentLayout.OverAllActiveAction;
                        // Keys are not forwarded while the active action does not accept key
                        // events.
                        if (overAllActiveAction != null && !overAllActiveAction.SendKeyEvents)
                        {
                            return;
                        }
                        // Up and Down are never forwarded to the command line.
                        if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down)
                        {
                            return;
                        }
                        // On a split layout automatic grips are switched off and on again before
                        // the key is forwarded.
                        if (currentLayout is vdLayoutSplit)
                        {
                            _cadControl.BaseControl.ActiveDocument.EnableAutoGripOn = false;
                            _cadControl.BaseControl.ActiveDocument.EnableAutoGripOn = true;
                        }
                        System.Windows.Forms.Message msg = new System.Windows.Forms.Message()
                        {
                            HWnd = _commandLine.Handle,
                            Msg = 0x0100, //*256 wm_keydown
                            WParam = (IntPtr)((int)e.KeyCode)
                        };

                        // Any other key is passed to the command line as a synthetic key-down
                        // message, so typing over the drawing fills the command line. These keys
                        // are not marked handled, so they cause no redraw.
                        _commandLine.vdProcessKeyMessage(ref msg);
                        break;
                }
            }
            else
            {
                // In read-only mode only Escape has an effect: it clears the selection.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    ClearSelection();
                }
            }

            if (e.Handled)
            {
                // Redraws only for keys handled above. The early returns in the default branch
                // skip this and the Flush below.
                ViewModel?.Document.Redraw(false);
            }

            System.Windows.Forms.SendKeys.Flush();
        }

        private void ClearSelection()
        {
            var cadDocument = TryGetCadDocument();
            // The accentuation service comes from the container of the engine document; this
            // assumes the view holds an IDwgDocument.
            var accentuationService = cadDocument.EngineDocument.UnityContainer.Resolve<ICadAccentuationService>();

            using (new Talrovel.Core.CadApi.CodeSections.DisableRedrawAndActionsSection(cadDocument.Drawing))
            {
                // Clearing and publishing the empty selection both happen inside the section, and
                // the redraw is requested only after the section is disposed.
                accentuationService.ClearAccentuations(false);

                _aggregator.Publish(new SelectionChangedEvent(this, Enumerable.Empty<string>()));
            }

            accentuationService.RequestRedraw();
        }

        internal void BaseControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse press makes this view's document the active one.
            Document.Activate();
        }

        internal void BaseControl_MouseMoveAfter(System.Windows.Forms.MouseEventArgs e)
        {
            // mouse cursor is updated when mouse move
            var world = _cadControl.BaseControl.ActiveDocument.CCS_CursorPos();

            // The default readout is the cursor position in the document's length units as "x , y
            // , z".
            var wx = world.x;
            var wy = world.y;
            var wz = world.z;

            var ucs = $"{_cadControl.BaseControl.ActiveDocument.lunits.FormatLength(wx)} , {_cadControl.BaseControl.ActiveDocument.lunits.FormatLength(wy)} , {_cadControl.BaseControl.ActiveDocument.lunits.FormatLength(wz)}";
            var currentLayout = _cadControl.BaseControl.ActiveDocument.ActionLayout;
            // Only when more than one action is active and the current one waits for a point with
            // a reference point does the readout change to distance and angle from that point. For
            // example, a reference at the user origin and a cursor at (3,4,0) show a length of 5.
            if (currentLayout != null && currentLayout.OverAllActiveActions != null && currentLayout.OverAllActiveActions.Count > 1)
            {
                var currentUserAction = currentLayout.OverAllActiveAction;
                if (currentUserAction.WaitingPoint && currentUserAction.ReferencePoint != null && (currentUserAction.ValueTypeProp & UserPointType.gPoint) == UserPointType.gPoint)
                {
                    // The reference point is converted with World2UserMatrix before the distance
                    // and angle to the cursor position are measured.
                    var firstPoint = _cadControl.BaseControl.ActiveDocument.World2UserMatrix.Transform(currentUserAction.ReferencePoint);
                    var angle = Globals.GetAngle(firstPoint, world);
                    var dist = world.Distance3D(firstPoint);
                    ucs = $"{_cadControl.BaseControl.ActiveDocument.lunits.FormatLength(dist)}<{_cadControl.BaseControl.ActiveDocument.aunits.FormatAngle(angle)}";

                }
            }

            ViewModel.MousePosition = ucs;
        }

        internal CadEntity GetClickedEntity()
        {
            var figure = GetClickedFigure();

            if (figure == null)
            {
                return null;
            }


            // The entity is looked up in the active project's active document by the figure's
            // handle, not in this view's Document; the cast throws if that document is not an
            // IDwgDocument.
            return ((IDwgDocument)StudioEngine.Projects.ActiveProject.ActiveDocument).CadDocument.Drawing.GetEntityRepository().GetEntity(figure.Handle.ToStringValue());
        }

        private void _commandLine_CommandExecute(string commandname, bool isDefaultImplemented, ref bool success)
        {
            // Only commands the command line does not implement itself go to the interpreter.
            if (!isDefaultImplemented)
            {
                // When the name does not resolve, the HELP command for that name is tried;
                // whatever is resolved is queued, and success tells the command line the input was
                // taken.
                var command = _commandInterpreter.ResolveCommand(commandname) ?? _commandInterpreter.ResolveCommand("HELP " + commandname);
                _commandInterpreter.AddToCommandQueue(command);
                _commandLine.Focus();
                success = true;
            }
        }

        private void BaseControl_vdDoubleClick(EventArgs e, ref bool cancel)
        {
            // Double clicks are ignored while an interpreter command runs.
            if (_commandInterpreter.ActiveCommand != null)
            {
                return;
            }
            // A middle-button double click zooms with the "E" option even in read-only mode,
            // because the read-only check comes after it.
            if (((System.Windows.Forms.MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Middle)
            {
                BaseControl.ActiveDocument.CommandAction.Zoom("E", null, null);
                return;
            }
            if (ReadOnly)
            {
                return;
            }

            var entity = GetClickedEntity();
            if (entity != null)
            {
                // A clicked entity without a registered editor ends the handler; text editing is
                // only tried when no entity was found.
                if (EntityEditorRegistrations.HasEditor(entity.GetType()))
                {
                    EntityEditorRegistrations.Edit(new[] { entity });
                }

                return;
            }

            // The hit test runs a second time here to find a plain text figure.
            var textFigure = GetClickedFigure() as vdText;
            if (textFigure != null)
            {
                EditMText(textFigure);
            }
        }

        private void EditMText(vdText text)
        {
            // Figures without a handle cannot be mapped to a CAD object.
            if (text.Handle == null)
            {
                return;
            }

            ICadEditor cadEditor = ServiceLocator.Resolve<ICadEditor>();
            // The result is null when the handle belongs to no CadText; the dialog still receives
            // it.
            CadText cadText = cadEditor.Drawing.CadObjects.TryGetCadObject(text.Handle.ToStringValue()) as CadText;

            CadTextEditorDialog dialog = new CadTextEditorDialog(
                new CadTextEditorViewModel(
                    new MultilineCadTextBuildingService(),
                cadEditor)
                { ZuEditierendesObjekt = cadText });

            // A null or false dialog result means the edit was cancelled and nothing is submitted.
            if (!dialog.Edit(cadText).GetValueOrDefault())
            {
                return;
            }

            // Empty or whitespace text is not submitted, so the old text stays.
            if (string.IsNullOrWhiteSpace(cadText?.Text))
            {
                return;
            }

            dialog.SubmitChanges();
        }

        private void BaseControl_vdKeyDown(System.Windows.Forms.KeyEventArgs e, ref bool cancel)
        {
            if (ReadOnly)
            {
                // Marking the key handled stops the control from processing it while the document
                // is locked.
                e.Handled = true;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Space && !ReadOnly)
            {
                // Space repeats the last interpreter command only when no command is running; in
                // read-only mode it does nothing.
                if (_commandInterpreter.ActiveCommand == null && e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    _commandInterpreter.RepeatLastCommand();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // Escape is passed to the CAD document even in read-only mode.
                TryGetCadDocument()?.OnEscape();
            }
        }

        private void BaseControl_vdMouseDown(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            _doNotShowContextMenu = _commandInterpreter.ActiveCommand != null;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The context menu opens only on a right press with no running command and an
                // editable document.
                if (_commandInterpreter.ActiveCommand != null || ReadOnly || _doNotShowContextMenu)
                {
                    return;
                }

                _contextMenuProvider.ShowContextMenu(this);
            }
        }

        private void CommandCopy_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Clipboard, undo and redo commands are sent to the interpreter by name and are
            // ignored in read-only mode.
            ExecuteIfUnlocked("_ClipCopy");
        }

        private void CommandCut_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            ExecuteIfUnlocked("_ClipCut");
        }

        private void CommandPaste_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            ExecuteIfUnlocked("_ClipPaste");
        }

        private void CommandRedo_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            ExecuteIfUnlocked("_Redo");
        }

        private void CommandUndo_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            ExecuteIfUnlocked("_Undo");
        }

        private void PelneFenView_Loaded(object sender, RoutedEventArgs e)
        {
            // The layout tab is shown again on every Loaded event, not only the first one.
            ScrollControl.SetShowLayoutTab(true);
        }

        private void Document_PromptChanging(object sender, ref string promptstr)
        {
            // Prompts can still arrive after Dispose has set _commandLine to null.
            if (_commandLine != null)
            {
                // The same colour is set on the command line and its user text box.
                _commandLine.UserText.BackColor = _commandLine.BackColor = string.IsNullOrEmpty(promptstr) || promptstr == DefaultPrompt ? System.Drawing.Color.White : System.Drawing.Color.Yellow;
            }
        }

        private void ExecuteIfUnlocked(string command)
        {
            if (!ReadOnly)
            {
                _commandInterpreter.ExecuteCommand(command);
            }
        }

        private vdFigure GetClickedFigure()
        {
            var currentLayout = BaseControl.ActiveDocument.GetSaveLayout();
            // Without an active action or a recorded mouse location there is no click point, so no
            // figure is returned.
            if (currentLayout.OverAllActiveAction == null || currentLayout.OverAllActiveAction.MouseLocation == null)
            {
                return null;
            }
            var mouseClickUcs = currentLayout.ActiveActionRender.World2Pixelmatrix.Transform(currentLayout.OverAllActiveAction.MouseLocation);
            // The pixel coordinates are truncated toward zero, for example (120.7, 45.2) becomes
            // (120, 45).
            var mouseClickPixel = new System.Drawing.Point((int)mouseClickUcs.x, (int)mouseClickUcs.y);
            // Picks the figure within the render's pick size around that pixel, or null when none
            // is there.
            var entityFromPoint = currentLayout.GetEntityFromPoint(mouseClickPixel, currentLayout.ActiveActionRender.GlobalProperties.PickSize);
            return entityFromPoint;
        }
    }
}
