/*
 * Presents the layers of a VectorDraw control's active document as a bindable list sorted by name,
 * with commands that toggle a layer's visibility, frozen and lock flags. The constructor
 * subscribes to the control's open, new, modify, grip selection and add events. Each handler that
 * passes its filters raises a Reset CollectionChanged so views re-read Layers. Every assignment to
 * the active layer is also pushed to the active layout. Dispose detaches those events and removes
 * the CollectionChanged listeners.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows.Input;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Control;

using Talrovel.Studio.UI.WPF.Resources;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.UI.WPF;
using Talrovel.Studio.Service.ObjectSerialization;
using Talrovel.Studio.ServiceImplementation.EntityFramework;
using Talrovel.Studio.Service;
using Talrovel.Studio.Shell;
using Talrovel.Studio.CadApi.PelneFen.VDrawExtensionMethods;

using Talrovel.Util.ExceptionHandling;
using Talrovel.Util.Patterns.MVVM;
using Talrovel.Studio.Engine.Contracts.UserInterface.Views;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen
{
    public class vdLayerRepository : ViewModelBase, IEnumerable<vdLayer>, INotifyCollectionChanged, IDisposable
    {
        #region Fields

        /// <summary>
        /// Null until refresh runs after a document is opened or created, or a value is assigned
        /// through ActiveLayer.
        /// </summary>
        private vdLayer _activeLayer;
        /// <summary>
        /// Every member reads ActiveDocument from this control at call time, so the repository
        /// follows whichever document is active.
        /// </summary>
        private VectorDrawBaseControl _vectorDrawBaseControl;
        
        #endregion

        #region Constructors

        #endregion

        #region Properties

        public vdLayer ActiveLayer
        {
            get { return _activeLayer; }
            set 
            { 
                _activeLayer = value;

                // Assigning null here also passes null to the layout; the SelectedLayer setter
                // filters null out before it gets this far.
                _vectorDrawBaseControl.ActiveDocument.ActiveLayOut.ActiveLayer = _activeLayer;
            }
        }

        public vdLayer SelectedLayer
        {
            // Yields the layer of the first selected entity when anything is selected, otherwise
            // ActiveLayer.
            get { return GetSelectedLayer(); }
            set 
            {
                if (value != null)
                {
                    // Making the layer active and then clearing the document selection leaves the
                    // getter returning this layer.
                    ActiveLayer = value;

                    SetSelectedLayer(value);
                }
            }
        }

        public IEnumerable<vdLayer> Layers
        {
            get
            {
                // Deferred query: it runs again on each enumeration, drops layers marked deleted
                // and orders by Name with the default string comparer.
                return from layer in _vectorDrawBaseControl.ActiveDocument.Layers.Cast<vdLayer>()
                       where layer.State != vdLayer.STATE.MARK_DELETED
                       orderby layer.Name
                       select layer;
            }
        }

        public vdDocument Document { get { return _vectorDrawBaseControl.ActiveDocument; } }

        public ICommand ToggleLayerVisibleCommand { get; private set; }

        public ICommand ToggleLayerFrozenCommand { get; private set; }

        public ICommand ToggleLayerLockCommand { get; private set; }

        public ICommand EditLayerColorCommand { get; private set; }

        #endregion

        #region Methods

        public void AddItem(vdLayer vdlayer)
        {
            // Adds a text entity on the given layer whose string embeds the layer's ObjectId and
            // the document's file-relative name; e.g. ObjectId 12 and relative name a.vdml give
            // <#12.[a.vdml]>.
            var bt = new vdText();
            // The text is passed to SetUnRegisterDocument with Document and given document
            // defaults before its layer, color and text are assigned.
            bt.SetUnRegisterDocument(Document);
            bt.setDocumentDefaults();
            bt.Layer = vdlayer;
            bt.EntityName = bt.OwnerDocument.MakeFileRelative(bt.OwnerDocument.FileName);
            bt.PenColor.ColorIndex = 1;
            bt.TextString = String.Format("<#{0}.[{1}]>", vdlayer.ObjectId, bt.OwnerDocument.MakeFileRelative(bt.OwnerDocument.FileName));
            bt.GenerateGeometry();
            // Takes the viewport's screen rectangle, shifts its Left by +20 and Top by -20,
            // converts with CoordsToPixel and keeps the first two components with z 0; e.g. Left
            // 100 and Top 500 give the input point (120, 480).
            var insertionPoint = Document.ActiveLayOut.ViewPort.GetScreenRect(false);

            var pt = Document.CoordsToPixel(new gPoint(insertionPoint.Left + 20, insertionPoint.Top - 20));
            bt.InsertionPoint = new gPoint(pt[0], pt[1], 0);
            Document.ActiveLayOut.Entities.AddItem(bt);       
        }

        public IEnumerator<vdLayer> GetEnumerator()
        {
            return Layers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Layers.GetEnumerator();
        }

        public vdLayerRepository(VectorDrawBaseControl pelneFenViewModel)
        {
            _vectorDrawBaseControl = pelneFenViewModel;

            // Each command forwards its vdLayer parameter to the matching private helper.
            ToggleLayerVisibleCommand = new DelegateCommand<vdLayer>(layer => toggleVisible(layer));
            ToggleLayerFrozenCommand = new DelegateCommand<vdLayer>(layer => toggleFrozen(layer));
            ToggleLayerLockCommand = new DelegateCommand<vdLayer>(layer => toggleLock(layer));
            EditLayerColorCommand = new DelegateCommand<vdLayer>(layer => editLayerColor(layer));

            // These five subscriptions keep this instance reachable from the control's handler
            // lists until Dispose removes them.
            _vectorDrawBaseControl.AfterOpenDocument += _vectorDrawBaseControl_AfterOpenDocument;
            _vectorDrawBaseControl.AfterNewDocument += _vectorDrawBaseControl_AfterNewDocument;
            _vectorDrawBaseControl.AfterModifyObject += _vectorDrawBaseControl_AfterModifyObject;
            _vectorDrawBaseControl.GripSelectionModified += _vectorDrawBaseControl_GripSelectionModified;
            _vectorDrawBaseControl.AfterAddItem += _vectorDrawBaseControl_AfterAddItem;
        }

        #endregion

        #region EventHandler

        private void _vectorDrawBaseControl_AfterAddItem(object obj)
        {
            var e = obj as vdLayer;

            // Only added objects that are a vdLayer in ACTIVE state update the tree icon and
            // notify.
            if (e == null || e.State != vdLayer.STATE.ACTIVE)
            {
                return;
            }

            // Icon precedence is off, then frozen, then normal; a layer that is both off and
            // frozen gets ImageLayerOff.png.
            e.LayerNode.ImageKey = e.IsLayerOff ? "ImageLayerOff.png" : e.IsFrozen ? "ImageLayerFrozen.png" : "ImageLayer.png";

            OnCollectionChanged();
        }

        #region Eventhandler

        private void _vectorDrawBaseControl_AfterModifyObject(object sender, string propertyname)
        {
            if (sender == null)
            {
                return;
            }

            // Matches the exact runtime type name, so a subclass with another name is ignored.
            switch (sender.GetType().Name)
            {
                default:

                    return;

                case "vdLayer":
                case "vdLayerObject":
                
                    break;
            }


            // Only Name, DescName and LayerNode changes reach the notification; both switches must
            // pass.
            switch (propertyname)
            {
                default:
                    return;
                case "Name":
                case "DescName":
                case "LayerNode":
                    break;
            }

            OnCollectionChanged();
        }

        private void _vectorDrawBaseControl_AfterNewDocument(object sender)
        {
            refresh();
        }

        private void _vectorDrawBaseControl_AfterOpenDocument(object sender)
        {
            refresh();
        }

        private void _vectorDrawBaseControl_GripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
        {
            // Any grip selection change raises a Reset, since SelectedLayer depends on the
            // document selection.
            OnCollectionChanged();
        }

        #endregion      

        #endregion

        #region helper functions

        private vdLayer GetSelectedLayer()
        {
            vdLayer result = ActiveLayer;

            if (_vectorDrawBaseControl.ActiveDocument.Selection.Count > 0)
                result = (vdLayer)_vectorDrawBaseControl.ActiveDocument.Selection[0].Layer;

            return result;
        }

        protected void OnCollectionChanged()
        {
            // Always Reset, so listeners discard their view and enumerate Layers again.
            if (CollectionChanged != null)
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void refresh()
        {
            // The chained assignment runs the ActiveLayer setter first, which already writes the
            // layout, then writes the model space layer to the layout again.
            _vectorDrawBaseControl.ActiveDocument.ActiveLayOut.ActiveLayer = ActiveLayer = _vectorDrawBaseControl.ActiveDocument.ModelSpace.Layer;

            OnCollectionChanged();
        }

        private void SetSelectedLayer(vdLayer value)
        {
            vdSelection s = _vectorDrawBaseControl.ActiveDocument.Selection;

            // Clearing a non-empty selection makes GetSelectedLayer fall back to ActiveLayer.
            if (s.Count > 0)
                s.DoUnSelect();
        }

        private void toggleVisible(vdLayer layer)
        {
            // Only ACTIVE or LOCKED layers can be toggled; any other state is ignored.
            if (layer.State != vdLayer.STATE.ACTIVE &&
                layer.State != vdLayer.STATE.LOCKED)
                return;

            // Don't allow turning off the layer the user is currently drawing on..
            if (ActiveLayer == layer && (layer.isLayerVisible == true))
                return;

            layer.isLayerVisible = !layer.isLayerVisible;

            // The icon uses the same precedence as on add, then the document is invalidated so it
            // repaints.
            layer.LayerNode.ImageKey = layer.IsLayerOff ? "ImageLayerOff.png" : layer.IsFrozen ? "ImageLayerFrozen.png" : "ImageLayer.png";

            _vectorDrawBaseControl.ActiveDocument.Invalidate();
        }

        private void toggleFrozen(vdLayer layer)
        {
            // Same ACTIVE or LOCKED filter as toggleVisible.
            if (layer.State != vdLayer.STATE.ACTIVE &&
                layer.State != vdLayer.STATE.LOCKED)
                return;

            // Don't allow freezing the current layer as this is the layer the user is using to draw..
            if (ActiveLayer == layer && layer.IsFrozen == false)
                return;

            layer.IsFrozen = !layer.IsFrozen;

            layer.LayerNode.ImageKey = layer.IsLayerOff ? "ImageLayerOff.png" : layer.IsFrozen ? "ImageLayerFrozen.png" : "ImageLayer.png";

            _vectorDrawBaseControl.ActiveDocument.Invalidate();
        }

        private void toggleLock(vdLayer layer)
        {
            // Don't allow locking the current layer as this is the layer the user is using to draw..
            if (ActiveLayer == layer && layer.IsLocked == false)
                return;

            // Unlike the other toggles, this one checks no layer state; the tree node shows image
            // index 2 when locked and 1 when not.
            layer.IsLocked = !layer.IsLocked;

            layer.LayerNode.ImageIndex = layer.IsLocked ? 2 : 1;

            _vectorDrawBaseControl.ActiveDocument.Invalidate();
        }

        private void editLayerColor(vdLayer layer)
        {
        }

        #endregion

        #region CollectionChanged

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public void Dispose()
        {
            // Detaches exactly the five handlers added in the constructor.
            _vectorDrawBaseControl.AfterOpenDocument -= _vectorDrawBaseControl_AfterOpenDocument;
            _vectorDrawBaseControl.AfterNewDocument -= _vectorDrawBaseControl_AfterNewDocument;
            _vectorDrawBaseControl.AfterModifyObject -= _vectorDrawBaseControl_AfterModifyObject;
            _vectorDrawBaseControl.GripSelectionModified -= _vectorDrawBaseControl_GripSelectionModified;
            _vectorDrawBaseControl.AfterAddItem -= _vectorDrawBaseControl_AfterAddItem;

            if (CollectionChanged != null)
            {
                // Iterates the array from GetInvocationList, so removing handlers inside the loop
                // is allowed; once all are removed CollectionChanged is null.
                foreach (NotifyCollectionChangedEventHandler handler in CollectionChanged.GetInvocationList())
                {
                    if (CollectionChanged != null)
                        CollectionChanged -= handler;
                }
            } 
        }
        #endregion
    }
}
