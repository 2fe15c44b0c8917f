/*
 * Main view model of the drawing view: it exposes the current VectorDraw document's grid, snap,
 * ortho, pick-add, line weight and line type settings as bindable properties, holds the layer list
 * view model and feeds the property panel. The host sets Document and then calls
 * InitializeDocument, which registers this instance in LorviRenContext for the snap dialog and
 * applies the stored configuration. Document events for a few drawing settings trigger Refresh.
 * Grip-selection changes start a one-second timer that pushes the selection into the property
 * panel, and an action-loop hook ends grip actions by clearing the selection.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Studio.CadApi.PelneFen.Configuration;
using Talrovel.Studio.CadApi.Repositories;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using Talrovel.Studio.UI.WPF;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Studio.UI.WPF.Views.Intern;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using System;

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels
{
    using Studio.CadApi.DocumentHandling;

    public class PelneFenViewModel : ViewModelBase
    {
        /// <summary>
        /// Bit tested in ActiveDocument_OnActionJobLoop against the running action's ValueTypeProp;
        /// when it is set, the grip handling there runs.
        /// </summary>
        const int GripValueTypeFlag = 128;

        /// <summary>
        /// Names of document properties that, when reported through OnAfterModifyObject, make the
        /// bound toggles refresh. The match is exact and case-sensitive.
        /// </summary>
        readonly string[] _applyDrawingSettingsProperties;
        readonly IDialogViewer<SnapOptionsEditorViewModel> _snapOptionsDialogViewer;
        /// <summary>
        /// The shared property panel taken from the main window's tool views; this class sets its
        /// selected objects and reacts to edits made in it.
        /// </summary>
        internal readonly PropertyView PropertyView;
        vdDocument _document;
        bool _isAccessible = true;
        /// <summary>
        /// Backing value for LineTypeDisplay; it is kept here and is not read back from the
        /// document.
        /// </summary>
        bool _ltype;
        string _mousePosition;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread. It is used as a one-shot delay
        /// between a grip-selection change and the property panel update.
        /// </summary>
        Timer _propertyViewRefreshTimer;

        public PelneFenViewModel(
            LayerComboboxViewModel layerComboboxViewModel,
            IApplicationFolders applicationFolders,
            IDialogViewer<SnapOptionsEditorViewModel> snapOptionsDialogViewer)
        {
            _snapOptionsDialogViewer = snapOptionsDialogViewer;

            PropertyView = MainWindow.Instance.ToolViews.GetView<PropertyView>();
            PropertyView.PropertyValueChanged += PropertyView_PropertyValueChanged;
            Layers = layerComboboxViewModel;

            ShowSnapOptionsDialogCommand = new DelegateCommand(ShowSnapOptionsDialog);
            var v = new VdrawDialogs();
            v.ColorDialogOKCancelAlign = VdrawDialogs.ColorDialogOKCancelAlignFlag.Center;

            // After the first grip change the panel updates one second later. Changes arriving
            // within that second are covered by the same update, because RefreshPropertyView reads
            // the selection that is current when the timer ticks.
            _propertyViewRefreshTimer = new Timer
                                            {
                                                Interval = 1000
                                            };
            _propertyViewRefreshTimer.Tick += _propertyViewRefreshTimer_Tick;

            _applyDrawingSettingsProperties = new[]
                                                  {
                                                      "osnapMode", "PickAdd", "SnapMode", "GridMode"
                                                  };
        }

        void _propertyViewRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            // Stopping first makes each Start produce a single refresh.
            _propertyViewRefreshTimer.Stop();
            RefreshPropertyView();
        }


        public ICommand ShowSnapOptionsDialogCommand { get; }

        public vdDocument Document
        {
            get { return _document; }
            // Moves the OnAfterModifyObject subscription from the old document to the new one and
            // creates a fresh SnapOptions bound to it, so snap flags always come from the document
            // in use. Assigning the same document again does nothing.
            set
            {
                if (value != _document)
                {
                    if (_document != null)
                    {
                        _document.OnAfterModifyObject -= _document_OnAfterModifyObject;
                        _document.OnActionJobLoop -= ActiveDocument_OnActionJobLoop;
                    }

                    _document = value;
                    SnapOptions = new SnapOptions(_document);

                    _document.OnAfterModifyObject += _document_OnAfterModifyObject;
                }
            }
        }

        public bool GRID
        {
            get { return (Document != null ? Document.GridMode : false); }
            set
            {
                if (value != Document.GridMode)
                {
                    Document.GridMode = value;
                    // Redraws so the grid appears or disappears at once; the change event is
                    // raised only when the value actually changed.
                    Document.Redraw(false);
                    OnPropertyChanged("GRID");
                }
            }
        }

        public bool IsAccessible
        {
            get { return _isAccessible; }
            set
            {
                if (_isAccessible == value)
                    return;

                _isAccessible = value;
                OnPropertyChanged("IsAccessible");
            }
        }

        public LayerComboboxViewModel Layers { get; private set; }

        public bool LineWeightDisplay
        {
            get { return (Document != null ? Document.LineWeightDisplay : false); }
            set
            {
                if (value != Document.LineWeightDisplay)
                {
                    Document.LineWeightDisplay = value;
                    Document.Redraw(false);
                    OnPropertyChanged("LineWeightDisplay");
                }
            }
        }

        public double GridSpace
        {
            // Falls back to 0.05 when no document is loaded.
            get { return (Document != null ? Document.GridSpaceX : 0.05); }
            set
            {
                // One value drives grid and snap spacing on both axes: setting 0.5 makes
                // GridSpaceX, GridSpaceY, SnapSpaceX and SnapSpaceY all 0.5. Only GridSpaceX is
                // compared to decide whether anything changes.
                if (value != Document.GridSpaceX)
                {
                    Document.GridSpaceX = value;
                    Document.GridSpaceY = value;
                    Document.SnapSpaceX = value;
                    Document.SnapSpaceY = value;
                    OnPropertyChanged("GridSpace");
                }
            }
        }

        public string MousePosition
        {
            get { return _mousePosition; }
            set
            {
                if (_mousePosition != value)
                {
                    _mousePosition = value;
                    OnPropertyChanged("MousePosition");
                }
            }
        }

        public bool ORTHO
        {
            get { return (Document != null ? Document.OrthoMode : false); }
            set
            {
                if (value != Document.OrthoMode)
                {
                    Document.OrthoMode = value;
                    OnPropertyChanged("ORTHO");
                }
            }
        }

        public bool PICKADD
        {
            get { return (Document != null ? Document.GlobalRenderProperties.PickAdd : false); }
            set
            {
                // Unlike the other toggles, this setter does nothing while no document is loaded.
                if (Document != null)
                    if (value != Document.GlobalRenderProperties.PickAdd)
                    {
                        Document.GlobalRenderProperties.PickAdd = value;
                        OnPropertyChanged("PICKADD");
                    }
            }
        }

        public bool LineTypeDisplay
        {
            get
            {
                return _ltype;
            }
            set
            {
                // Without an active document in the studio's active project, the value is left
                // unchanged.
                if (StudioEngine.Projects.ActiveProject.ActiveDocument == null)
                    return;

                if (value != _ltype)
                {
                    // The layer call receives the negation of the new value, so turning
                    // LineTypeDisplay on passes false and turning it off passes true; the document
                    // is then redrawn. No change event is raised here.
                    _ltype = value;
                    ((IDwgDocument) StudioEngine.Projects.ActiveProject.ActiveDocument).CadDocument.Drawing.Layers.AllayersToContinuousLinieType(!_ltype);
                    Document.Redraw(false);
                }
            }
        }

        public bool OSNAP
        {
            // OSNAP is the inverse of the DISABLE bit: true clears DISABLE and false sets it,
            // leaving the individual snap-type bits untouched. The setter raises no change event
            // itself; bound controls update through Refresh.
            get { return !GetSnapMode(OsnapMode.DISABLE); }
            set { SetSnapMode(OsnapMode.DISABLE, !value); }
        }

        public bool SNAP
        {
            get { return (Document != null ? Document.SnapMode : false); }
            set
            {
                if (value != Document.SnapMode)
                {
                    Document.SnapMode = value;
                    OnPropertyChanged("SNAP");
                }
            }
        }

        /// <summary>
        /// Replaced whenever Document changes; the snap dialog borrows this same instance.
        /// </summary>
        public SnapOptions SnapOptions { get; set; }

        /// <summary>
        /// Wired to the document in the Document setter. Only osnapMode, PickAdd, SnapMode and
        /// GridMode changes cause a full refresh.
        /// </summary>
        void _document_OnAfterModifyObject(object sender, string propertyname)
        {
            if (_applyDrawingSettingsProperties.Contains(propertyname))
                Refresh();
        }

        /// <summary>
        /// Redraws and raises PropertyChanged with an empty name, which WPF treats as all
        /// properties changed, so every toggle re-reads the document. A loaded document is
        /// required.
        /// </summary>
        public void Refresh()
        {
            Document.Redraw(false);
            OnPropertyChanged(string.Empty);
        }

        public void ShowDrawingProperties()
        {
            // Shows the document's own settings in the property panel instead of the selected
            // figures.
            PropertyView.SelectedObject = Document;
            PropertyView.Show();
        }

        internal void BaseControl_ActionEnd(object sender, string actionName)
        {
            OnPropertyChanged(string.Empty);
        }

        internal void BaseControl_AfterNewDocument(object sender)
        {
            InitializeDocument();
        }

        /// <summary>
        /// Only starts the delay timer; the panel is filled later by RefreshPropertyView.
        /// </summary>
        internal void BaseControl_GripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
        {
            _propertyViewRefreshTimer.Start();
        }

        /// <summary>
        /// An empty grip selection clears the panel. Otherwise every selected item is cast to
        /// vdFigure and the array is handed over as SelectedObjects, so the panel edits all of them
        /// together.
        /// </summary>
        void RefreshPropertyView()
        {
            var selection = Document.GetGripSelection();

            if (selection.Count == 0)
            {
                PropertyView.SelectedObject = null;
                return;
            }

            var figures = selection.Cast<vdFigure>().ToArray();
            PropertyView.SelectedObjects = figures;
        }

        /// <summary>
        /// When the CAD view closes, this detaches from the property panel and drops the layer view
        /// model, so the panel no longer refers to this document's objects or calls back here.
        /// </summary>
        internal void CadView_ViewClosed(object sender, System.EventArgs e)
        {
            PropertyView.SelectedObject = null;
            PropertyView.PropertyValueChanged -= PropertyView_PropertyValueChanged;
            _propertyViewRefreshTimer.Stop();
            _propertyViewRefreshTimer.Dispose();
            if (_document != null)
            {
                _document.OnAfterModifyObject -= _document_OnAfterModifyObject;
                _document.OnActionJobLoop -= ActiveDocument_OnActionJobLoop;
            }
            Layers = null;
        }

        /// <summary>
        /// Must run after Document is set, since every step but the first two uses it. The
        /// LorviRenContext registration is what SnapOptionsEditorDialog.ShowDialog reads, and the
        /// final empty-name change makes all bindings re-read the new document.
        /// </summary>
        internal void InitializeDocument()
        {
            PropertyView.SelectedObject = null;
            LorviRenContext.Instance.ViewModel = this;

            PelneFenConfigurationSection.Default.Configure(this, Document);
            BaseAction.OsnapCrossPointsAddvalue = OsnapPoints.OsnapCrossPointsAddenum.None;
            Document.OnActionJobLoop -= ActiveDocument_OnActionJobLoop;
            Document.OnActionJobLoop += ActiveDocument_OnActionJobLoop;

            OnPropertyChanged("vdDocument");
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Called on each loop of a running action. When the action's ValueTypeProp has bit 128 set
        /// and the document accepts the grip command string, the selection is cleared and the
        /// action is finished from inside its own loop. The cancel flag is never changed.
        /// </summary>
        void ActiveDocument_OnActionJobLoop(object sender, object action, ref bool cancel)
        {
            var actionObj = (BaseAction) action;
            if (((int) actionObj.ValueTypeProp & GripValueTypeFlag) == GripValueTypeFlag)
                if (((vdDocument) sender).SendCommandActionString("grip"))
                {
                    ClearSelection();
                    actionObj.FinishAction(actionObj);
                }
        }

        /// <summary>
        /// Each figure is invalidated both before and after its grips are hidden, and the set is
        /// then emptied by FastRemoveGripSet. A null selection leaves nothing to do.
        /// </summary>
        void ClearSelection()
        {
            var gripSet = Document.GetSelectedObjects();
            if (gripSet == null) return;
            foreach (vdFigure fig in gripSet)
            {
                fig.Invalidate();
                fig.ShowGrips = false;
                fig.Invalidate();
            }

            FastRemoveGripSet(gripSet);
        }

        /// <summary>
        /// Large sets are shrunk with events frozen: the first figure is kept and every other
        /// figure is removed, then the document's grip selection is read again and passed back in.
        /// Sets of ten or fewer are cleared with RemoveAll. For example, 25 figures lose 24
        /// silently; if the re-read set then holds the one kept figure, the recursive call clears
        /// it with RemoveAll.
        /// </summary>
        void FastRemoveGripSet(vdSelection gripset)
        {
            if (gripset.Count > 10)
            {
                vdFigure ifig = null;
                try
                {
                    gripset.FreezeEvents = true;
                    foreach (var eobj in gripset)
                    {
                        if (eobj != null)
                        {
                            var fig = eobj as vdFigure;
                            if (fig != null)
                            {
                                if (ifig == null)
                                {
                                    ifig = fig;
                                    continue;
                                }

                                gripset.RemoveItem(fig);
                            }
                        }
                    }
                }
                finally
                {
                    // Events are unfrozen even if a removal throws.
                    gripset.FreezeEvents = false;
                }
                var remainingItems = Document.GetGripSelection();
                FastRemoveGripSet(remainingItems);
            }
            else
                gripset.RemoveAll();
        }

        bool GetSnapMode(OsnapMode mode)
        {
            if (Document == null)
                return false;

            // True only when every bit of mode is set; with no document the answer is false.
            return (Document.osnapMode & mode) == mode;
        }

        void PropertyView_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Only a single vdObject shown in the panel triggers a redraw and a regeneration of
            // the document.
            if (PropertyView.SelectedObject is vdObject)
            {
                Document.Redraw(false);
                vdCommandAction.RegenEx(Document);
            }
        }

        /// <summary>
        /// Sets or clears just the bits of mode. For example, with osnapMode END|MID,
        /// SetSnapMode(MID, false) leaves END. Does nothing without a document.
        /// </summary>
        void SetSnapMode(OsnapMode mode, bool value)
        {
            if (Document == null)
                return;

            if (value)
                Document.osnapMode |= mode;
            else
                Document.osnapMode &= ~mode;
        }

        void ShowSnapOptionsDialog()
        {
            _snapOptionsDialogViewer.ShowDialog();
        }
    }
}
