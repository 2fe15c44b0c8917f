/*
 * Serves the layers of a VectorDraw drawing as ICadLayer wrappers, covering lookup by name,
 * creation, enumeration and switching the active layer. Each access builds a fresh VectorDrawLayer
 * around the library layer. Layers flagged Deleted are skipped both when enumerating and when
 * resolving a name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.VectorDraw.GraphicPrimitives;

namespace Talrovel.Core.CadApi.VectorDraw
{
    /// <summary>
    /// Implementiert die <see cref="ILayerRepository"/> für VectorDraw-Dokumente.
    /// </summary>
    public class VectorDrawLayerRepository : ILayerRepository
    {
        /// <summary>
        /// Drawing whose VdDocument every member reads and writes.
        /// </summary>
        private readonly VectorDrawDrawing _document;

        internal VectorDrawLayerRepository(VectorDrawDrawing document)
        {
            _document = document;
        }

        #region ILayerRepository implementation

        #region Indexers

        /// <inheritdoc />
        public ICadLayer this[string layerId] => new VectorDrawLayer(GetvdLayer(layerId));

        #endregion // Indexers

        #region Properties

        /// <inheritdoc />
        public ICadLayer ActiveLayer
        {
            get
            {
                // A new wrapper is created on each read, so two reads return distinct objects for
                // the same layer.
                var vdLayer = _document.VdDocument.ActiveLayer;
                if (vdLayer == null)
                {
                    return null;
                }
                return new VectorDrawLayer(vdLayer);
            }

            set
            {
                // The layer is resolved first, so an unknown name throws InvalidCadLayerException
                // even when the switch below would be skipped.
                var vdLayer = GetvdLayer(value.LayerId);
                // The switch happens only when the name differs from the current active layer and
                // the target is not frozen. A frozen target leaves the active layer unchanged
                // without error.
                if (_document.VdDocument.ActiveLayer?.Name != value.LayerId && !value.IsFrozen)
                {
                    // The modified flag is saved and restored, so changing the active layer alone
                    // does not mark the drawing as modified.
                    var modified = _document.VdDocument.IsModified;
                    _document.VdDocument.ActiveLayer = vdLayer;
                    _document.VdDocument.IsModified = modified;
                }
            }
        }

        #endregion // Properties

        #region Methods

        /// <inheritdoc />
        public ICadLayer CreateLayer(string layerId)
        {
            var vdLayer = new global::VectorDraw.Professional.vdPrimaries.vdLayer();
            // Registers the new layer with the document and applies the document's defaults before
            // it is named and added to the layer collection.
            vdLayer.SetUnRegisterDocument(_document.VdDocument);
            vdLayer.setDocumentDefaults();
            vdLayer.Name = layerId;
            _document.VdDocument.Layers.AddItem(vdLayer);

            return new VectorDrawLayer(vdLayer);
        }

        #region IEnumerable implementation

        /// <inheritdoc />
        public IEnumerator<ICadLayer> GetEnumerator() => GetLayers().GetEnumerator();

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator() => GetLayers().GetEnumerator();

        #endregion // IEnumerable implementation

        #endregion // Methods
        #endregion // ILayerRepository implementation

        #region Private methods

        /// <summary>
        /// The query is lazy: the Deleted filter runs again on each enumeration of the repository,
        /// and every yielded layer is a new wrapper.
        /// </summary>
        private IEnumerable<VectorDrawLayer> GetLayers() =>
            _document.VdDocument.Layers.Cast<global::VectorDraw.Professional.vdPrimaries.vdLayer>()
                     .Where(layer => !layer.Deleted)
                     .Select(l => new VectorDrawLayer(l));

        private global::VectorDraw.Professional.vdPrimaries.vdLayer GetvdLayer(string layerId)
        {
            // SingleOrDefault throws InvalidOperationException when more than one non-deleted
            // layer has this name. When none is found it gives null, which the check below turns
            // into InvalidCadLayerException.
            var result = _document.VdDocument.Layers.Cast<global::VectorDraw.Professional.vdPrimaries.vdLayer>()
                .SingleOrDefault(layer => layer.Name == layerId && !layer.Deleted);
            if (result == null)
            {
                throw new InvalidCadLayerException("Der Layer: " + layerId + " existiert nicht in der Zeichnung.");
            }

            return result;
        }

        #endregion // Private methods
    }
}
