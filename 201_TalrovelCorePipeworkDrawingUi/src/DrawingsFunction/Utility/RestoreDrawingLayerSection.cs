/*
 * Remembers the drawing's active layer when created and sets it back on Dispose, so a using block
 * can switch layers for a while. With a null drawing, neither step touches any layer.
 */
using System;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility
{
    public class RestoreDrawingLayerSection : IDisposable
    {
        private readonly IDrawing _drawing;

        private readonly ICadLayer _layer;

        public RestoreDrawingLayerSection(IDrawing drawing)
        {
            _drawing = drawing;
            _layer = drawing?.Layers.ActiveLayer;
        }

        public void Dispose()
        {
            if (_drawing != null)
            {
                _drawing.Layers.ActiveLayer = _layer;
            }
        }
    }
}
