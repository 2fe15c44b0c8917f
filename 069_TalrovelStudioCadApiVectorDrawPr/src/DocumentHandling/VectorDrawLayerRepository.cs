/*
 * Exposes the layer table of a VectorDraw document by name and treats layers flagged Deleted as
 * absent. Each lookup wraps the VectorDraw layer in a new VectorDrawLayer, and changing the active
 * layer leaves the document's modified flag as it was.
 */
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.CadApi.VectorDrawProvider.GraphicPrimitives;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    public class VectorDrawLayerRepository : ILayerRepository
    {
        private readonly VectorDrawDocument _document;

        internal VectorDrawLayerRepository(VectorDrawDocument document)
        {
            this._document = document;
        }

        private VectorDraw.Professional.vdPrimaries.vdLayer GetvdLayer(string layerId)
        {
            // The name match is exact and case-sensitive. SingleOrDefault throws if two undeleted
            // layers share the name, and no match raises InvalidCadLayerException.
            var l = _document.vdDocument.Layers.Cast<VectorDraw.Professional.vdPrimaries.vdLayer>().SingleOrDefault(layer => layer.Name == layerId && !layer.Deleted);
            if (l == null)
            {
                throw new InvalidCadLayerException("Der Layer: " + layerId + " existiert nicht in der Zeichnung '" + _document.FileName + "'.");
            }
            return l;
        }

        public ICadLayer ActiveLayer
        {
            get
            {
                var layer = _document.vdDocument.ActiveLayer;
                if (layer != null)
                {
                    // Each read creates a new wrapper, so two reads give distinct objects.
                    return new VectorDrawLayer(layer);
                }
                else return null;
            }
            set
            {
                // The layer is resolved first, so an unknown layer id throws even if nothing would
                // change.
                var l = GetvdLayer(value.LayerId);

                if (_document.vdDocument.ActiveLayer?.Name != value.LayerId)
                {
                    bool formerModified = _document.vdDocument.IsModified;
                    // A frozen layer is not made active, and no error is raised. IsModified is
                    // restored so that switching layers does not mark the drawing as changed.
                    if (!value.IsFrozen)
                    {
                        _document.vdDocument.ActiveLayer = l;
                        _document.vdDocument.IsModified = formerModified;
                    }
                }
            }
        }

        public ICadLayer this[string layerId]
        {
            get
            {
                return new VectorDrawLayer(GetvdLayer(layerId));
            }
        }

        public ICadLayer CreateLayer(string layerId)
        {
            // The layer is tied to the document and given its defaults before the name is set and
            // it is added. The name is not checked against existing layers, so callers must keep
            // it unique for GetvdLayer to work.
            var l = new vdLayer();
            l.SetUnRegisterDocument(_document.vdDocument);
            l.setDocumentDefaults();
            l.Name = layerId;

            _document.vdDocument.Layers.AddItem(l);

            return new VectorDrawLayer(l);
        }


        public IEnumerator<ICadLayer> GetEnumerator()
        {
            return GetLayers().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetLayers().GetEnumerator();
        }

        private IEnumerable<VectorDrawLayer> GetLayers()
        {
            // Lazy query: each enumeration reads the current table and creates fresh wrappers.
            return _document.vdDocument.Layers.Cast<VectorDraw.Professional.vdPrimaries.vdLayer>().Where(layer => !layer.Deleted).Select(l => new VectorDrawLayer(l));
        }
    }
}
