/*
 * Maps a CadInfiniteLine to and from a BricsCAD Xline through two points held in the scale data.
 * Writing initialises the scale data, multiplies it by ScaleFactor and sets the Xline's StartPoint
 * and EndPoint. Reading copies those two properties into the scale data, then divides by
 * ScaleFactor and assigns the result.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    public class BricsInfiniteCadLine : BricsCadAdapter
    {
        public BricsInfiniteCadLine(Bricscad.ApplicationServices.Document document) : base(document)
        {
        }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.InfiniteLine;
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            // The entity created here is an Xline, so the casts in both assign methods succeed for
            // entities made by this adapter.
            return new Xline();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadInfiniteLine();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadInfiniteLine cadLine = cadGraphicObject as CadInfiniteLine;
            if (cadLine is null)
                return;

            // The type checks run before any scale data is touched, so a mismatch leaves both
            // objects as they were.
            Xline bricsCadLine = entity as Xline;

            if (bricsCadLine is null)
                return;

            cadLine.InitScaleData();
            cadLine.MultiplyScaleData(ScaleFactor);

            bricsCadLine.StartPoint = cadLine._scaleData._startPoint;
            bricsCadLine.EndPoint = cadLine._scaleData._endPoint;
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadInfiniteLine cadLine = cadGraphicObject as CadInfiniteLine;
            if (cadLine is null)
                return;

            Xline bricsCadLine = entity as Xline;

            if (bricsCadLine is null)
                return;

            cadLine._scaleData._startPoint = bricsCadLine.StartPoint;
            cadLine._scaleData._endPoint = bricsCadLine.EndPoint;

            cadLine.DivideScaleData(ScaleFactor);
            cadLine.AssignScaleData();
        }
    }
}
