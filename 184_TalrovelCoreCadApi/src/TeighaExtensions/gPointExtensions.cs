/*
 * Copies the x, y and z fields of a VectorDraw gPoint into a new Teigha Point3d, the reverse of
 * AsVdrawPoint.
 */
using Teigha.Geometry;
using VectorDraw.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class gPointExtensions
    {
        public static Point3d AsTeighaPoint(this gPoint point3d)
        {
            return new Point3d(point3d.x, point3d.y, point3d.z);
        }

          
    }
}
