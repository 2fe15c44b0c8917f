/*
 * View model behind a layer combobox: it enumerates the document's layers and raises a Reset
 * collection change whenever layers or the active layer change, so the list is rebuilt.
 * RegisterEvents must be called first, because it sets Document and hooks the control's add,
 * modify, new, open and grip-selection events, all of which end in Refresh or a full property
 * change. ActiveLayer follows the document's active layer, and SelectedLayer reflects or reassigns
 * the layer of the selected figures. The commands toggle frozen, visible and locked state or edit
 * colour, and move the active layer to layer "0" when it would be frozen or hidden.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels
{
    public class LayerComboboxViewModel : ViewModelBase, IEnumerable<vdLayer>, INotifyCollectionChanged
    {
        /// <summary>
        /// Name of the layer that becomes active when the active layer is frozen or hidden.
        /// </summary>
        const string NeutralLayerName = "0";
        vdLayer _activeLayer;

        public LayerComboboxViewModel()
        {
            ToggleLayerFrozenCommand = new DelegateCommand<vdLayer>(ToggleFrozen);
            ToggleLayerVisibleCommand = new DelegateCommand<vdLayer>(ToggleVisible);
            ToggleLayerLockCommand = new DelegateCommand<vdLayer>(ToggleLock);
            EditLayerColorCommand = new DelegateCommand<vdLayer>(EditLayerColor);
        }

        /// <summary>
        /// Null or the current layer is ignored, and a frozen layer is rejected with an exception.
        /// The document's IsModified flag is saved and restored, so switching the active layer
        /// alone does not mark the drawing as changed. The field is read back from
        /// Document.ActiveLayer rather than taken from value.
        /// </summary>
        public vdLayer ActiveLayer
        {
            get { return _activeLayer; }
            set
            {
                if (value != _activeLayer && value != null)
                {
                    if (value.Frozen)
                        throw new InvalidUserOperationException("Gefrorene Layer können nicht zum aktiver Layer gemacht werden!", false);

                    var history = Document.IsModified;
                    Document.ActiveLayer = value;
                    _activeLayer = Document.ActiveLayer;
                    Document.IsModified = history;

                    OnPropertyChanged("ActiveLayer");
                    OnPropertyChanged("SelectedLayer");
                }
            }
        }

        public vdDocument Document { get; private set; }

        public ICommand EditLayerColorCommand { get; }

        public IEnumerable<vdLayer> Layers
        {
            get
            {
                // Deleted layers are left out and the rest are sorted by name. The query runs
                // again on each enumeration, so a Reset always shows the current state; no
                // document gives an empty sequence.
                return Document == null 
                     ? Enumerable.Empty<vdLayer>()
                     : Document.Layers.Cast<vdLayer>()
                               .Where(layer => !layer.Deleted)
                               .OrderBy(layer => layer.Name);
            }
        }

      
        public vdLayer SelectedLayer
        {
            get { return GetSelectedLayer(); }
            set { SetSelectedLayer(value); }
        }

        public ICommand ToggleLayerFrozenCommand { get; }
        public ICommand ToggleLayerLockCommand { get; }
        public ICommand ToggleLayerVisibleCommand { get; }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Layers.GetEnumerator();
        }

        public IEnumerator<vdLayer> GetEnumerator()
        {
            return Layers.GetEnumerator();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public void RegisterEvents(VectorDrawBaseControl vectorDrawBaseControl, vdDocument vdDocument)
        {
            this.Document = vdDocument;
            _activeLayer = vdDocument?.ActiveLayer;
            vectorDrawBaseControl.AfterAddItem += OnAfterAddItem;
            vectorDrawBaseControl.AfterModifyObject += OnAfterModifyObject;
            vectorDrawBaseControl.AfterNewDocument += OnAfterNewDocument;
            vectorDrawBaseControl.AfterOpenDocument += OnAfterOpenDocument;
            vectorDrawBaseControl.GripSelectionModified += OnGripSelectionModified;
        }

        /// <summary>
        /// Reset tells bound lists to enumerate Layers again rather than apply item-level changes.
        /// It is raised through the dispatcher's UI-thread helper, and only when someone is
        /// subscribed.
        /// </summary>
        protected void OnCollectionChanged()
        {
            if (CollectionChanged != null)
            {
                Dispatcher.CurrentDispatcher.ExecuteInUiThread(() => { CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); });
            }
        }

        /// <summary>
        /// The dialog result is not checked: the list is refreshed and the drawing redrawn however
        /// the dialog closes.
        /// </summary>
        void EditLayerColor(vdLayer layer)
        {
            using (var dialog = new frmColor(layer.PenColor))
            {
                dialog.ShowDialog();
                Refresh();
                Document.Redraw(false);
            }
        }

        /// <summary>
        /// With no selection, the active layer is returned. Otherwise the layer shared by all
        /// selected figures is returned, or null when they differ: figures on A, A, A give A, and
        /// figures on A, A, B give null. An empty selection also gives null, because no figure sets
        /// the layer.
        /// </summary>
        vdLayer GetSelectedLayer()
        {
            var selection = Document.GetSelectedObjects();
            if (selection == null)
                return _activeLayer;
            vdLayer layer = null;

            var multipleLayers = true;

            foreach (vdFigure shape in selection)
                if (layer == null)
                    layer = shape.Layer;
                else if (layer != shape.Layer)
                    multipleLayers = false;

            return multipleLayers ? layer : null;
        }

        void OnAfterAddItem(object obj)
        {
            if (obj is vdLayer)
                Refresh();
        }

        void OnAfterModifyObject(object sender, string propertyname)
        {
            // Refreshes when the document reports an ActiveLayer change or when any layer object
            // is modified.
            if (sender is vdDocument && propertyname == "ActiveLayer")
                Refresh();
            else if (sender is vdLayer)
                Refresh();
        }

        void OnAfterNewDocument(object sender)
        {
            Refresh();
        }

        void OnAfterOpenDocument(object sender)
        {
            Refresh();
        }

        void OnGripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
        {
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Re-reads the active layer, raises a change for all properties, resets the collection and
        /// then raises SelectedLayer again.
        /// </summary>
        void Refresh()
        {
            _activeLayer = Document.ActiveLayer;
            OnPropertyChanged(string.Empty);
            OnCollectionChanged();
            OnPropertyChanged("SelectedLayer");
        }

        /// <summary>
        /// Null is ignored. With no selection, the chosen layer becomes the active layer, which
        /// throws for a frozen layer. Otherwise every selected figure is moved onto it and updated,
        /// and the drawing is redrawn.
        /// </summary>
        void SetSelectedLayer(vdLayer value)
        {
            if (value == null)
                return;

            var selection = Document.GetSelectedObjects();
            if (selection == null)
            {
                ActiveLayer = value;
                return;
            }

            foreach (vdFigure shape in selection)
            {
                shape.Layer = value;
                shape.Update();
            }

            Document.Redraw(false);

            OnPropertyChanged("SelectedLayer");
        }

        /// <summary>
        /// Freezing the active layer first unfreezes layer "0" and makes it active, because
        /// ActiveLayer rejects frozen layers. If the layer is still active afterwards, which
        /// happens when it is layer "0" itself, the toggle is skipped; otherwise the frozen flag
        /// flips.
        /// </summary>
        void ToggleFrozen(vdLayer layer)
        {
            if (layer == _activeLayer)
            {
                var neutralLayer = Document.Layers.FindName(NeutralLayerName);
                neutralLayer.Frozen = false;
                ActiveLayer = neutralLayer;
            }

            if (layer == _activeLayer)
                return;

            layer.Frozen = !layer.Frozen;
            Refresh();
            Document.Redraw(false);
        }

        void ToggleLock(vdLayer layer)
        {
            // Locking has no active-layer guard; any layer's lock flag simply flips.
            layer.Lock = !layer.Lock;
            Refresh();
            Document.Redraw(false);
        }

        /// <summary>
        /// Same pattern as ToggleFrozen, applied to visibility: hiding the active layer switches to
        /// layer "0" after turning it on, and layer "0" itself is not toggled while it is active.
        /// </summary>
        void ToggleVisible(vdLayer layer)
        {
            if (layer == _activeLayer)
            {
                var neutralLayer = Document.Layers.FindName(NeutralLayerName);
                neutralLayer.On = true;
                ActiveLayer = neutralLayer;
            }

            if (layer == _activeLayer)
                return;

            layer.On = !layer.On;
            Refresh();
            Document.Redraw(false);
        }
    }
}
