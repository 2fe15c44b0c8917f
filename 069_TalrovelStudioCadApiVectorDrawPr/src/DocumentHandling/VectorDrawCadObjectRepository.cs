/*
 * Maps Talrovel CAD handles or a model-space point to figures of the wrapped VectorDraw document,
 * to erase them, set block attributes or build CadGraphicObject wrappers. Every member reaches the
 * VectorDraw document through CadDocument, so the repository must be built on a
 * VectorDrawDocument. Erasing only flags figures as deleted, and TryGetCadObjects skips flagged
 * figures.
 */
using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    class VectorDrawCadObjectRepository : CadObjectRepository
    {
        /// <summary>
        /// Uses an as-cast, so this is null when the base drawing is not a VectorDrawDocument, and
        /// every member below would then fail on it.
        /// </summary>
        public VectorDrawDocument CadDocument { get { return Drawing as VectorDrawDocument; } }

        public VectorDrawCadObjectRepository(CadDocument drawing) : base(drawing)
        {
        }

        public override void Erase(CadHandle handle)
        {
            // A handle with no figure gives null, which EraseFigure ignores, so unknown handles
            // are erased silently.
            var figure = CadDocument.vdDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
            EraseFigure(figure);
        }

        public override void SetAttribute(Core.CadApi.GraphicPrimitives.CadBlockReference cadBlockReference, string tagText, string valueText)
        {
            // Because of the as-cast to vdInsert, a missing handle and a handle of a figure that
            // is not a block insert both end in the exception below.
            var figure = CadDocument.vdDocument.FindFromHandle(new vdHandle(cadBlockReference.Handle), typeof(vdFigure)) as vdInsert;
            if (figure == null)
            {
                throw new ArgumentException("cadBlockReference ungültig");
            }

            // A false result from SetAttribValue becomes an exception naming the tag and value,
            // and Update runs only after a successful set.
            if (!figure.SetAttribValue(tagText, valueText))
            {
                throw new ArgumentException(String.Format("Attribut kann nicht gesetzt werden: (\"{0}\", \"{1}\")", tagText, valueText));
            }
            figure.Update();
        }

        private void EraseFigure(vdFigure figure)
        {
            if (figure != null)
            {
                // Invalidate runs while the figure is still live, before Deleted is set. The
                // figure stays in the document, flagged, and Update applies the change.
                figure.Invalidate();
                figure.Deleted = true;
                figure.Update();
            }
        }


        public override void Erase(IEnumerable<CadHandle> handles)
        {
            // Each handle goes through the single-handle Erase, so missing handles are skipped
            // without stopping the rest.
            foreach (var h in handles)
            {
                Erase(h);
            }
        }

        public override CadGraphicObject TryGetCadObject(Teigha.Geometry.Point3d position)
        {
            // The point is scaled into world units and then mapped to screen pixels by the active
            // render's matrix. Convert.ToInt32 rounds ties to even, so a pixel x of 10.5 becomes
            // 10 and 11.5 becomes 12.
            var gpointAsWorld = position.MultiplyBy(CadDocument.Drawing.DrawingInfo.DrawingScale).AsVdrawPoint();
            var gpointAsPixel = CadDocument.vdDocument.ActiveLayOut.ActiveActionRender.World2Pixelmatrix.Transform(gpointAsWorld);
            var point = new System.Drawing.Point(Convert.ToInt32(gpointAsPixel.x), Convert.ToInt32(gpointAsPixel.y));
            // Picks within the render's pick size and ignores layer locks, so figures on locked
            // layers can also be hit.
            var figure = CadDocument.vdDocument.ActiveLayOut.GetEntityFromPoint(
                point,
                CadDocument.vdDocument.ActiveLayOut.ActiveActionRender.GlobalProperties.PickSize,
                false,
                vdDocument.LockLayerMethodEnum.IgnoreAllLockLayers
                );

            if (figure == null)
            {
                return null;
            }

            return TryGetCadObject(figure.Handle.ToStringValue());
        }

        public override IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<CadHandle> handles)
        {
            // Lazy iterator: the lookups run only when the caller enumerates, against the document
            // as it is then. Deleted or missing handles and figures that yield no object are
            // skipped, so the result can be shorter than the input.
            foreach (var h in handles)
            {
                var figure = CadDocument.FindFigureFromUndeletedHandle(h.ToString());
                if (figure != null)
                {
                    var cadObject = CadDocument.TryCreateCadObjectFromFigure(figure, false);
                    if (cadObject != null)
                    {
                        cadObject.Figure = figure;
                        yield return cadObject;
                    }
                }
            }
        }
    }
}
