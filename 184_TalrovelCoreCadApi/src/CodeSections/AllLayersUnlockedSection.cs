/*
 * Unlocks every layer of a drawing for the span of a using block, with undo disabled, and on
 * dispose restores each layer's earlier lock state before re-enabling undo. Both steps run inside
 * an IgnoreCadDocumentModificationsSection, so modify events are blocked while the locks change.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class AllLayersUnlockedSection : IDisposable
    {
        private readonly Dictionary<ICadLayer, bool> _layersState = new Dictionary<ICadLayer, bool>();
        private readonly IDrawing _drawing;

        public AllLayersUnlockedSection(IDrawing drawing)
        {
            _drawing = drawing;
            using (new IgnoreCadDocumentModificationsSection(drawing))
            {
                _drawing.DisableUndo();

                foreach (var layer in drawing.Layers)
                {
                    // Dictionary.Add throws if the same layer is enumerated twice.
                    _layersState.Add(layer, layer.IsLocked);
                    layer.IsLocked = false;
                }
            }
        }

        public void Dispose()
        {
            using (new IgnoreCadDocumentModificationsSection(_drawing))
            {
                foreach (var keyValuePair in _layersState)
                {
                    keyValuePair.Key.IsLocked = keyValuePair.Value;
                }

                _drawing.EnableUndo();
            }
        }
    }
}
