using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    /// <summary>
    /// Base for adapters that move one graphic primitive between the CAD model and a VectorDraw
    /// figure, covering layer, visibility, format and XData shared by all figure types.
    /// </summary>
    public abstract class VectorDrawAdapter : GraphicPrimitiveAdapter
    {
        protected VectorDrawAdapter()
        {
        }

        /// <summary>
        /// Do not use within this method:
        /// - Document.ActionLayout.Entities.AddItem(...)
        /// - Document.ActionLayout.Entities.ReplaceItem(...)
        /// These operations will be done within calling method 
        /// SubmitTo(IDrawing document) and/or UpdateTo(IDrawing document)
        /// </summary>
        public abstract vdFigure CreateFigure(vdDocument doc);
        /// <summary>
        /// Do not use within this method:
        /// - Document.ActionLayout.Entities.AddItem(...)
        /// - Document.ActionLayout.Entities.ReplaceItem(...)
        /// These operations will be done within calling method 
        /// SubmitTo(IDrawing document) and/or UpdateTo(IDrawing document)
        /// </summary>
        public abstract void ChangeFigure(vdDocument doc);

        public abstract void CopySpecificDataToFigure(vdDocument doc);

        public abstract void CopyDataToCadObject(IDrawing doc);

        public abstract CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor);

        /// <summary>
        /// Null when the primitive is not a CadGraphicObject.
        /// </summary>
        protected CadGraphicObject GraphicObject
        {
            get
            {
                return GraphicPrimitive as CadGraphicObject;
            }
        }

        /// <summary>
        /// Performs actions BEFORE adding figure to vDraw document (default: nothing).
        /// </summary>
        public virtual void PreAddItemAction(vdFigure figure)
        {
            return;
        }

        /// <summary>
        /// Performs actions AFTER adding figure to vDraw document (default: nothing).
        /// </summary>
        public virtual void PostAddItemAction(vdDocument doc, vdFigure figure)
        {
            return;
        }

        /// <summary>
        /// Submits the current CAD object's representation 
        /// into the given CAD document. This is done by firstly
        /// creating (method CreateFigure()) the corresponding
        /// vdFigure and then appending the figure to the 
        /// document (using an ActionLayout).
        /// </summary>
        public override void SubmitTo (IDrawing doc)
        {
            // Throws a NullReferenceException if doc is not a VectorDrawDrawing.
            vdDocument document = (doc as VectorDrawDrawing).VdDocument;
            vdFigure figure = this.CreateFigure (document);
            PreAddItemAction(figure);
            // The figure is added only after PreAddItemAction, and its handle is read only after
            // AddItem, so it is taken once the figure is in the document.
            document.ActionLayout.Entities.AddItem (figure);
            PostAddItemAction(document, figure);
            GraphicObject.Handle = figure.Handle.ToStringValue ();
        }

        /// <summary>
        /// Updates the corresponding figure for the graphic object.
        /// </summary>
        public override void UpdateTo(IDrawing doc)
        {
            vdDocument document = (doc as VectorDrawDrawing).VdDocument;
            this.ChangeFigure(document);
        }

        /// <summary>
        /// An assigned Layer object takes priority over LayerID. Either way the layer must already
        /// exist in the document, because a missing layer throws rather than being created.
        /// </summary>
        protected void CopyBaseDataToFigure (CadGraphicObject cadObject, vdFigure figure, vdDocument doc)
        {
            if (cadObject.Layer != null)
            {
                figure.Layer = doc.Layers.FindName(cadObject.Layer.LayerId);
                if (figure.Layer == null)
                    throw new InvalidCadLayerException(string.Format("Der Layer {0} existiert nicht. (Bitte legen Sie den Layer ggf. manuell an.)", cadObject.LayerID));
            }
            else
            {
                if (!string.IsNullOrEmpty(cadObject.LayerID))
                {
                    figure.Layer = doc.Layers.FindName(cadObject.LayerID);
                    if (figure.Layer == null)
                        throw new InvalidCadLayerException(string.Format("Der Layer {0} existiert nicht. (Bitte legen Sie den Layer ggf. manuell an.)", cadObject.LayerID));
                }
            }
            
            // Sets the figure's visibility both ways, which matters when ChangeFigure reuses an
            // existing figure that may already be invisible.
            if (!cadObject.IsVisible)
                figure.visibility = vdFigure.VisibilityEnum.Invisible;
            else
                figure.visibility = vdFigure.VisibilityEnum.Visible;
			
            figure.CopyFormatFrom(cadObject, doc, this.ScaleFactor);
            figure.CopyXDataFrom(cadObject, doc);
        }

        /// <summary>
        /// The layer is copied only when the figure has one, so a figure without a layer leaves the
        /// object's LayerID as it was.
        /// </summary>
        protected void CopyBaseDataToCadObject (vdFigure figure, CadGraphicObject cadObject)
        {
            if (figure.Layer != null)
                cadObject.LayerID = figure.Layer.Name;

            cadObject.IsVisible = figure.visibility != vdFigure.VisibilityEnum.Invisible;
            cadObject.Handle = figure.Handle.ToStringValue ();
            figure.CopyFormatTo(cadObject);
            figure.CopyXDataTo(cadObject);
        }
    }
}
