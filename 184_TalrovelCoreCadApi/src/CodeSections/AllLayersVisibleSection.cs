/*
 * Makes every layer of a drawing visible and thawed while a using block runs. When disposed, it
 * puts back the active layer and each layer's earlier visibility and frozen state. The constructor
 * records one snapshot per layer before changing it, and Dispose walks those snapshots, writing a
 * property only when its current value differs from the recorded one.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class AllLayersVisibleSection : IDisposable
    {
        readonly List<LayerSnapShot> _layersState = new List<LayerSnapShot>();
        private readonly ICadLayer _activeLayer;

        private readonly IDrawing _cadDocument;

        public AllLayersVisibleSection(IDrawing cadDocument)
        {
            _layersState.Clear();
            _cadDocument = cadDocument;
            // The active layer is captured before any layer changes, so Dispose can reselect it.
            _activeLayer = cadDocument.Layers.ActiveLayer;
            foreach (var cadLayer in cadDocument.Layers)
            {
                var layerSnapshot = new LayerSnapShot(cadLayer, cadLayer.IsVisible, cadLayer.IsFrozen);
                _layersState.Add(layerSnapshot);                

                if (!cadLayer.IsVisible)
                {
                    cadLayer.IsVisible = true;
                }

                if (cadLayer.IsFrozen)
                {
                    cadLayer.IsFrozen = false;
                }
            }
        }

        public void Dispose()
        {
            if (_activeLayer != null && _cadDocument != null)
            {
                _cadDocument.Layers.ActiveLayer = _activeLayer;
            }
            foreach (var layer in _layersState)
            {
                if (layer.CadLayer.IsFrozen != layer.IsFrozen)
                {
                    layer.CadLayer.IsFrozen = layer.IsFrozen;
                }

                if (layer.CadLayer.IsVisible != layer.IsVisible)
                {
                    layer.CadLayer.IsVisible = layer.IsVisible;
                }
            }

            // Clearing the snapshots means a second Dispose only reselects the active layer.
            _layersState.Clear();
        }

        /// <summary>
        /// Holds one layer's visibility and frozen state as found when the section was created.
        /// </summary>
        private class LayerSnapShot
        {
            public LayerSnapShot(ICadLayer cadLayer, bool isVisible, bool isFrozen)
            {
                CadLayer = cadLayer;
                IsVisible = isVisible;
                IsFrozen = isFrozen;
            }

            public ICadLayer CadLayer { get; }

            public bool IsVisible { get; }

            public bool IsFrozen { get; }
        }
    }
}
