/*
 * Moves an arbitrary graphic object by starting the editor's handle-move, using a base point
 * derived from the object type.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.SmartFunctions.SmartMove
{
    public class SmartMoveNonEntityStrategy : SmartMoveStrategy
    {
        public SmartMoveNonEntityStrategy(ICadEditor cadEditor)
            : base(cadEditor)
        { }

        public override bool Execute(CadGraphicObject selectedCadObject, Point3d? selectedPoint)
        {
            // selectedPoint must have a value; a null point throws on .Value.
            return CadEditor.UserActions.StartMoveHandles(new[] { selectedCadObject.Handle.ToString() },
                FindNearestPoint(selectedCadObject, selectedPoint.Value));
        }

        /// <summary>
        /// A line snaps to the closest point on its segment, a block reference uses its position,
        /// and any other object uses the picked point unchanged.
        /// </summary>
        private Point3d FindNearestPoint(CadGraphicObject selectedCadObject, Point3d selectedPoint)
        {
            var linepost1 = selectedCadObject as CadLine;
            if (linepost1 != null)
            {
                return linepost1.LineSegment3d.GetClosestPointTo_(selectedPoint);
            }

            var blockReference = selectedCadObject as CadBlockReference;
            return blockReference != null ? blockReference.Position : selectedPoint;
        }
    }
}
