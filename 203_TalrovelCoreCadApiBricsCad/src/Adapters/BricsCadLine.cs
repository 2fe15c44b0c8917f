/*
 * Maps a CadLine to and from a BricsCAD Line by its two end points. Writing initialises the scale
 * data, multiplies it by ScaleFactor and copies the start and end points onto the entity. Reading
 * reverses that order: it copies the points into the scale data, divides by ScaleFactor, then
 * assigns the result.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    public class BricsCadLine : BricsCadAdapter
    {
        public BricsCadLine(Bricscad.ApplicationServices.Document document) : base(document)
        {
        }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.Line;
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            return new Line();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadLine();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadLine cadLine = cadGraphicObject as CadLine;
            // If either the object or the entity has the wrong type, the method returns silently
            // and the entity is left unchanged.
            if (cadLine is null)
                return;

            Line bricsCadLine = entity as Line;

            if (bricsCadLine is null)
                return;

            cadLine.InitScaleData();
            cadLine.MultiplyScaleData(ScaleFactor);

            bricsCadLine.StartPoint = cadLine._scaleData._startPoint;
            bricsCadLine.EndPoint = cadLine._scaleData._endPoint;
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadLine cadLine = cadGraphicObject as CadLine;
            if (cadLine is null)
                return;

            Line bricsCadLine = entity as Line;

            if (bricsCadLine is null)
                return;

            // The entity's points go into the scale data first. DivideScaleData must run before
            // AssignScaleData so that the divided values are the ones assigned.
            cadLine._scaleData._startPoint = bricsCadLine.StartPoint;
            cadLine._scaleData._endPoint = bricsCadLine.EndPoint;

            cadLine.DivideScaleData(ScaleFactor);
            cadLine.AssignScaleData();
        }
    }
}
