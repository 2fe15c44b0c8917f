/*
 * Base for shapes that are never drawn alone: an Entity3D merges them into its own shape by a CSG
 * operation, and each subclass extracts that result.
 */
using SolidKit3D;
using SolidKit3D.Drawing;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public abstract class ChildEntity3D : Entity3DBase
    {
        protected ChildEntity3D()
        {

        }
        public Entity3D Parent { get; set; }
        internal protected abstract bool GetCsgOperationResult( CSGOperation csgo, Shape result, TrianglesOriginInfo toi );

        public override void Draw(bool queryingObjectPosInfo)
        {
            //child entity must not be drawn by itself
        }
    }
}
