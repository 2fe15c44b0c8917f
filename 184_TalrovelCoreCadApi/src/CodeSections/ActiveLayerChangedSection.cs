/*
 * Temporarily makes a layer the drawing's active layer and unlocks it, for the lifetime of a using
 * block. The constructor records the current active layer's name and the target layer's lock
 * state, then activates and unlocks the target. Dispose restores both. A null or empty layer name
 * falls back to the current active layer, so only its lock state changes.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class ActiveLayerChangedSection : System.IDisposable
    {
        private readonly string _oldActiveLayerName;
        private readonly bool _oldLayerToInsertLockMode;
        private readonly IDrawing _cadDocument;
        private readonly string _layerNameToInsert;

        public ActiveLayerChangedSection(IDrawing cadDocument,  string tempActiveLayer)
        {
            _cadDocument = cadDocument;
            _oldActiveLayerName = _cadDocument.Layers.ActiveLayer.LayerId;

            // resultiert in ausgeglichener Berechnung von oldActive bzw. newActive
            _layerNameToInsert = tempActiveLayer;
            if (string.IsNullOrEmpty(_layerNameToInsert))
            {
                _layerNameToInsert = _oldActiveLayerName;
            }

            // es ist 100% erforderlich, dass der Layer existiert, in dem das Objekt eingefügt wird.
            //Dies würde dann anderweitig eine Exception werfen
            ICadLayer layerToInsert = _cadDocument.Layers[_layerNameToInsert];

            _cadDocument.Layers.ActiveLayer = layerToInsert;
            _oldLayerToInsertLockMode = _cadDocument.Layers[_layerNameToInsert].IsLocked;
            layerToInsert.IsLocked = false;

        }

        /// <summary>
        /// Reactivates the remembered layer first, then puts back the target layer's original lock
        /// flag. Both layers are looked up by name again, so they must still exist in the drawing.
        /// </summary>
        public void Dispose()
        {
            ICadLayer oldLayer = _cadDocument.Layers[_oldActiveLayerName];
            _cadDocument.Layers.ActiveLayer = oldLayer;
            _cadDocument.Layers[_layerNameToInsert].IsLocked = _oldLayerToInsertLockMode;
        }
    }
}
