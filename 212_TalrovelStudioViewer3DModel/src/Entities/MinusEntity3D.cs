/*
 * Child solid whose CSG step combines the result through AMinusB, for cut-out openings.
 */
using SolidKit3D;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public class MinusEntity3D : ChildEntity3D
    {
        protected internal override bool GetCsgOperationResult(CSGOperation csgo, SolidKit3D.Shape result, TrianglesOriginInfo toi)
        {
            return csgo.AMinusB(result, toi);
        }
    }
}
