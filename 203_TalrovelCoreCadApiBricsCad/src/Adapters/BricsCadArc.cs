/*
 * Converts arcs in both directions between the drawing model's CadArc and a BricsCAD Arc entity.
 * The base adapter's factory overrides supply an empty entity or object, and the two Assign
 * methods copy the geometry across. Going to BricsCAD, the arc's scale data is filled, multiplied
 * by ScaleFactor and written as center and radius. Coming back, the entity's center and radius are
 * stored in the scale data, divided by ScaleFactor and then assigned to the arc. Start and end
 * angles pass through without scaling.
 */
using Teigha.DatabaseServices;
using Bricscad.Runtime;
using Teigha.Geometry;
using BricscadApp;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    /// <summary>
    /// Represents a Bricscad implementation of the Arc adapter.
    /// </summary>
    public class BricsCadArc : BricsCadAdapter
    {
        public BricsCadArc(Bricscad.ApplicationServices.Document document)
            : base(document)
        {
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            return new Arc();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadArc();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadArc cadArc = cadGraphicObject as CadArc;

            if (cadArc == null)
                return;

            Arc bricsCadArc = entity as Arc;

            if (bricsCadArc == null)
                return;

            // InitScaleData has to run before MultiplyScaleData, and center and radius are read
            // only after both, so the entity receives scaled geometry.
            cadArc.InitScaleData();
            cadArc.MultiplyScaleData(ScaleFactor);

            bricsCadArc.Center = cadArc._scaleData._center;
            bricsCadArc.Radius = cadArc._scaleData._radius;
            // The angles come straight from CircularArc3d because a uniform scale leaves angles
            // unchanged.
            bricsCadArc.StartAngle = cadArc.CircularArc3d.StartAngle;
            bricsCadArc.EndAngle = cadArc.CircularArc3d.EndAngle;
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadArc cadArc = cadGraphicObject as CadArc;

            if (cadArc == null)
                return;

            Arc bricsCadArc = entity as Arc;

            if (bricsCadArc == null)
                return;

            // The order is the reverse of the outgoing path: raw entity values go into _scaleData
            // first, then they are divided, and only then are they assigned to the arc.
            cadArc._scaleData._center = bricsCadArc.Center;
            cadArc._scaleData._radius = bricsCadArc.Radius;
            cadArc.DivideScaleData(ScaleFactor);
            cadArc.AssignScaleData();
            // Set runs after AssignScaleData and reuses CircularArc3d's own center, reference
            // vector and radius. The normal is forced to the Z axis, and the entity's start and
            // end angles are applied in radians.
            cadArc.CircularArc3d.Set(cadArc.CircularArc3d.Center, Vector3d.ZAxis, cadArc.CircularArc3d.ReferenceVector, cadArc.CircularArc3d.Radius,
                bricsCadArc.StartAngle, bricsCadArc.EndAngle);
        }
    }
}
