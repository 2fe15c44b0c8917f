/*
 * A CadPolyLine carrying its own object-type constant and a settable HatchPattern; its
 * constructors hand the points straight to the polyline base.
 */
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadHatch : CadPolyLine
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Hatch;

        public override string HatchPattern { get; set; }

        public CadHatch()
        {
        }

        public CadHatch(params Point3d[] points) : base(points)
        {
        }

        public CadHatch(Point3dCollection points) : base(points)
        {
        }
    }
}
