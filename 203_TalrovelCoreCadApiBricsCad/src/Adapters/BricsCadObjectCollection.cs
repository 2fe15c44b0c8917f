/*
 * Submits a CadGraphicObjectCollection by handing each of its objects to the adapter the drawing
 * supplies for it, rather than creating an entity of its own.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.DatabaseServices;
using Bricscad.ApplicationServices;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    public class BricsCadObjectCollection : BricsCadAdapter
    {
        public BricsCadObjectCollection(Document document) : base(document)
        {
        }

        /// <summary>
        /// This is null when GraphicPrimitive is not a CadGraphicObjectCollection.
        /// </summary>
        protected CadGraphicObjectCollection GraphicObjects { get => this.GraphicPrimitive as CadGraphicObjectCollection; }

        public override void SubmitTo(IDrawing document)
        {
            foreach(CadGraphicObject cadGraphicObject in GraphicObjects)
            {
                // Each object gets a fresh adapter, which the drawing returns for that object and
                // the drawing scale. Mixed objects in one collection are therefore each converted
                // by their own adapter.
                document.GetAdapter(cadGraphicObject, document.DrawingInfo.DrawingScale).SubmitTo(document);
            }
        }

        // A collection is no entity of its own: its objects are submitted one by one by their own
        // adapters, so the single-entity steps are never reached for it.
        protected override Entity CreateConcreteAdapterEntity()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Reading a collection back from a single entity is also unsupported, and each of these
        /// overrides throws.
        /// </summary>
        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            throw new System.NotSupportedException();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            throw new System.NotSupportedException();
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            throw new System.NotSupportedException();
        }
    }
}
