/*
 * Makes a block reference's layer active and unlocked for a manual insert. If the reference has no
 * layer ID, it falls back to the current active layer. On dispose it reactivates the previous
 * layer and restores the target layer's lock state, finding both by ID through the layer indexer.
 */
using System;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class ManualBlockInsertSection : IDisposable
    {
        private readonly string _oldActiveLayerName;
        private readonly bool _oldLayerToInsertLockMode;
        private readonly IDrawing _cadDocument;
        private readonly string _layerNameToInsert;

        public ManualBlockInsertSection(IDrawing cadDocument, CadBlockReference cadBlockReferenceToInsert)
        {
            _cadDocument = cadDocument;
            _oldActiveLayerName = _cadDocument.Layers.ActiveLayer.LayerId;
            _layerNameToInsert = cadBlockReferenceToInsert.LayerID;
            // For example, a reference with an empty LayerID is inserted on the current active
            // layer, which is then only unlocked.
            if (string.IsNullOrEmpty(_layerNameToInsert))
            {
                _layerNameToInsert = _oldActiveLayerName;
            }

            var layerToInsert = _cadDocument.Layers[_layerNameToInsert];
            _cadDocument.Layers.ActiveLayer = layerToInsert;
            _oldLayerToInsertLockMode = _cadDocument.Layers[_layerNameToInsert].IsLocked;
            layerToInsert.IsLocked = false;
        }

        public void Dispose()
        {
            var layerToInsert = _cadDocument.Layers[_oldActiveLayerName];
            _cadDocument.Layers.ActiveLayer = layerToInsert;
            _cadDocument.Layers[_layerNameToInsert].IsLocked = _oldLayerToInsertLockMode;
        }
    }
}
