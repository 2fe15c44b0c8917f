/*
 * Base for color-and-layer rules on figure type T. Execute collects figures from the active
 * layout's entities first, then from the model's, and hands each set to SetColorAndLayer, which
 * acts only on T instances.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.VectorDrawProvider.VectorDrawCore;
using Talrovel.Studio.CadApi.VectorDrawProvider.VectorDrawObjects;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public abstract class GenericAufFarbeLayerOptimierungsRegel<T> : FarbeLayerOptimierungsRegel
        where T : vdFigure
    {
        public override void Execute(vdDocument vdDocument)
        {
            IEnumerable<IvdFigure> figuresInPaperspace = vdDocument.TryGetFigures(vdDocument.ActiveLayOut.Entities);

            SetColorAndLayer(vdDocument, figuresInPaperspace);

            IEnumerable<IvdFigure> figuresInModelspace = vdDocument.TryGetFigures(vdDocument.Model.Entities);

            SetColorAndLayer(vdDocument, figuresInModelspace);
        }

        public void SetColorAndLayer(vdDocument vdDocument, IEnumerable<IvdFigure> figures)
        {
            // The is-T filter makes the cast to T in the foreach below always succeed. ToList
            // fixes the set before any figure is changed.
            var filteredFigures = figures.Where(figure => figure is T).ToList();

            foreach(T figure in filteredFigures)
            {
                // A null Color skips recoloring even when its switch is on.
                if (IsColorChangeEnabled && Color != null)
                {
                    figure.PenColor = Color.ToVectorDrawColor();
                    figure.Invalidate();
                }

                // Likewise, a null LayerName skips the layer change. The layer is fetched by name
                // again for each figure.
                if (IsLayerChangeEnabled && LayerName != null)
                {
                    figure.Layer = vdDocument.TryGetLayerByNameOrFix(LayerName);
                }
            }
        }

    }
}
