/*
 * Corner points of one face plus the handle of its enclosing part.
 */
using Teigha.Geometry;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public class Polygon3dDaten
    {
        internal string UmgebendesBauteilHandle { get; set; }
        internal Point3d[] Polygon { get; set; }
    }
}
