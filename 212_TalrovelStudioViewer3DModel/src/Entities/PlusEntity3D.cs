/*
 * Child solid whose CSG step combines the result through the Union operation.
 */
using SolidKit3D;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public class PlusEntity3D : ChildEntity3D
    {
        protected internal override bool GetCsgOperationResult(CSGOperation csgo, SolidKit3D.Shape result, TrianglesOriginInfo toi)
        {
            return csgo.Union(result, toi);
        }
    }
}
