/*
 * A CadLine with its own object-type constant; storage, geometry and scaling are all inherited
 * from CadLine unchanged.
 */
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadInfiniteLine : CadLine
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.InfiniteLine;

        public CadInfiniteLine() { }

        public CadInfiniteLine(Point3d p1, Point3d p2) : base(p1, p2) { }
    }
}
