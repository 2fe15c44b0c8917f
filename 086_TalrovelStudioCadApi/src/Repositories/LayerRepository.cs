/*
 * Abstract layer store for one CAD document that also serves as an enumerable, observable
 * collection of layers. Subclasses implement layer lookup, creation and state changes, and must
 * fill _Layers, which both enumeration and change notification read. The indexer turns a failed
 * GetLayer into a state-check failure. TemporaryLayer resolves the temporary layer through
 * GetOrCreateLayer on every access. CollectionChanged re-raises changes of the inner collection
 * with this repository as sender.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.CadApi.Repositories
{
    public abstract class LayerRepository : ILayerRepository, IEnumerable<CadLayer>, System.Collections.IEnumerable, INotifyCollectionChanged
    {
        #region Members

        /// <summary>
        /// Set by subclasses. Enumerating throws NullReferenceException while it is null, and
        /// CollectionChanged subscribers get forwarded events only if it was set before they
        /// subscribed.
        /// </summary>
        protected ObservableCollection<CadLayer> _Layers;
        private CadDocument _Document;

        #endregion

        #region Constructor(s)

        public LayerRepository(CadDocument document)
        {
            Document = document;
        }

        #endregion

        #region Properties

        protected CadDocument Document
        {
            get { return _Document; }
            set { _Document = value; }
        }

        /// <summary>
        /// Every read calls GetOrCreateLayer again; nothing is cached here.
        /// </summary>
        public CadLayer TemporaryLayer => GetOrCreateLayer(CadLayer.TalrovelTemporaryLayerId);

        #endregion

        #region Public Interface

        public abstract void ActivateLayer(string layerId);
        public abstract void RenameLayer(string oldLayerID, string newLayerID);
        public abstract bool ExistsLayer(string layerID);

        /// <summary>
        /// Sets whether the layer should be frozen or not.
        /// </summary>
        public abstract void FreezeLayer(string LayerId, bool freeze = true);
        public abstract CadLayer GetActiveLayer();
        public abstract HashSet<string> GetHashSetOfAllLayerIDs();
        public abstract CadLayer GetLayer(string layerID);

        public void ClearTemporaryLayer()
        {
            // Only the layer's objects are erased, each through its own adapter; the layer itself
            // stays.
            var objs = TemporaryLayer.GetObjects();

            foreach (var obj in objs)
                obj.Adapter.ErasingGraph();
        }

        public abstract CadLayer GetOrCreateLayer(string layerID);

        /// <summary>
        /// Sets whether the layer should be hidden or not.
        /// </summary>
        public abstract void HideLayer(string LayerId, bool hidden = true);
        public abstract void LockLayer(string LayerId, bool locked = true);
        public abstract void SyncWithDocument();

        #endregion Public Interface

        #region LayerCollection - partial class

        public CadLayer this[string layerID]
        {
            get
            {
                CadLayer result = GetLayer(layerID);

                // A missing layer fails the state check with a message naming the requested ID,
                // such as "Layer not found: Walls" for the ID Walls.
                Code.VerifyState(result != null, "Layer not found: {0}".FormatString(layerID));

                return result;
            }
        }

        #endregion LayerCollection - partial class
        #region LayerCollection - processing operations
        #region IEnumerable<CadLayer> Members

        public IEnumerator<CadLayer> GetEnumerator()
        {
            return _Layers.GetEnumerator();
        }

        #endregion
        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _Layers.GetEnumerator();
        }

        #endregion

        #region INotifyCollectionChanged Members

        private NotifyCollectionChangedEventHandler _CollectionChanged;

        private void _Layers_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // With no subscribers there is nothing to forward.
            if (_CollectionChanged == null)
                return;

            // Re-raised with this repository as sender, not the inner collection.
            _CollectionChanged(this, e);
        }

        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                if (_Layers != null)
                {
                    // Detaching before attaching keeps exactly one forwarding handler on _Layers
                    // however many subscribers are added, so each change is forwarded once.
                    _Layers.CollectionChanged -= _Layers_CollectionChanged;
                    _Layers.CollectionChanged += _Layers_CollectionChanged;
                }
                // Subscribers are stored even while _Layers is null, but they receive events only
                // after a later subscription hooks up the forwarder.
                _CollectionChanged += value;
            }
            remove
            {
                // Removing a subscriber leaves the forwarder attached to _Layers; it then finds
                // fewer handlers, or none, to call.
                _CollectionChanged -= value;
            }
        }

        #endregion INotifyCollectionChanged Members
        #endregion LayerCollection - processing operations
    }
}
