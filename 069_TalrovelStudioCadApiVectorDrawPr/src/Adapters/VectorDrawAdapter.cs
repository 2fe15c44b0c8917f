/*
 * Base class for adapters that turn a CAD graphic object into a VectorDraw figure and back.
 * SubmitTo asks the subclass to create a figure. It runs the PreAddItemAction and
 * PostAddItemAction hooks around adding the figure to the active layout, then records the figure's
 * handle on the CAD object. UpdateTo passes the document to the subclass's ChangeFigure.
 * Subclasses fill in their type-specific data and call CopyBaseDataToFigure or
 * CopyBaseDataToCadObject for the shared layer, visibility, format and extended data.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;

using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Core.CadApi.Exceptions;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public abstract class VectorDrawAdapter : GraphicPrimitiveAdapter
    {
        public abstract vdFigure CreateFigure(vdDocument doc);

        public abstract void ChangeFigure(vdDocument doc);

        public abstract void CopySpecificDataToFigure(vdDocument doc);

        public abstract void CopyDataToCadObject(CadDocument doc);

        public abstract CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor);

        /// <summary>
        /// Typed view of GraphicPrimitive; it is null when the wrapped primitive is not a
        /// CadGraphicObject.
        /// </summary>
        protected CadGraphicObject GraphicObject
        {
            get { return GraphicPrimitive as CadGraphicObject; }
        }

        /// <summary>
        /// Hook that runs after the figure is created but before it is added to the layout; it does
        /// nothing by default.
        /// </summary>
        public virtual void PreAddItemAction(vdFigure figure)
        {
        }

        public virtual void PostAddItemAction(vdDocument doc, vdFigure figure)
        {
        }

        public override void SubmitTo(IDrawing doc)
        {
            // The drawing must be a VectorDrawDocument: any other IDrawing makes the cast yield
            // null, and the member access then throws.
            var dataA = (doc as VectorDrawDocument).vdDocument;

            var figure = this.CreateFigure(dataA);
            this.PreAddItemAction(figure);
            dataA.ActiveLayOut.Entities.AddItem(figure);
            this.PostAddItemAction(dataA, figure);

            // The handle is stored after the figure is in the layout, so later updates can find
            // the same figure again by this handle.
            this.GraphicObject.Handle = figure.Handle.ToStringValue();
        }

        public override void UpdateTo(IDrawing doc)
        {
            var dataA = (doc as VectorDrawDocument).vdDocument;
            this.ChangeFigure(dataA);
        }

        /// <summary>
        /// Kopiert Daten vom CAD-Format nach VectorDraw
        /// </summary>
        /// <param name="cadObject"></param>
        /// <param name="figure"></param>
        /// <param name="doc"></param>
        protected void CopyBaseDataToFigure(CadGraphicObject cadObject, vdFigure figure, vdDocument doc)
        {
            // A Layer object takes precedence over a bare LayerID; if both are missing, the figure
            // keeps whatever layer it already has. A name not found in the document raises
            // InvalidCadLayerException instead of creating the layer.
            if (cadObject.Layer != null)
            {
                figure.Layer = doc.Layers.FindName(cadObject.Layer.LayerId);

                if (figure.Layer == null)
                {
                    throw new InvalidCadLayerException(string.Format("Der Layer {0} existiert nicht. (Bitte legen Sie den Layer ggf. manuell an.)", cadObject.LayerID));
                }
            }
            else if (!string.IsNullOrEmpty(cadObject.LayerID))
            {
                figure.Layer = doc.Layers.FindName(cadObject.LayerID);

                if (figure.Layer == null)
                {
                    throw new InvalidCadLayerException(string.Format("Der Layer {0} existiert nicht. (Bitte legen Sie den Layer ggf. manuell an.)", cadObject.LayerID));
                }
            }

            if (!cadObject.IsVisible)
            {
                figure.visibility = vdFigure.VisibilityEnum.Invisible;
            }
            else
            {
                figure.visibility = vdFigure.VisibilityEnum.Visible;
            }

            // Format is converted with the adapter's ScaleFactor; extended data is copied without
            // it.
            figure.CopyFormatFrom(cadObject, doc, ScaleFactor);
            figure.CopyXDataFrom(cadObject, doc);

        }

        /// <summary>
        /// Kopiert Daten von VectorDraw in das CAD-Format
        /// </summary>
        /// <param name="figure"></param>
        /// <param name="cadObject"></param>
        protected void CopyBaseDataToCadObject(vdFigure figure, CadGraphicObject cadObject)
        {
            if (figure.Layer != null)
            {
                cadObject.LayerID = figure.Layer.Name;
            }

            // Any visibility other than Invisible counts as visible.
            cadObject.IsVisible = !(figure.visibility == vdFigure.VisibilityEnum.Invisible);
            cadObject.Handle = figure.Handle.ToStringValue();
            figure.CopyFormatTo(cadObject);
            figure.CopyXDataTo(cadObject);
        }
    }
}
