/*
 * Moves a drawing object that has no domain entity through handle-based moving. The base point is
 * fixed on the object: the closest point on a line, the insertion position of a block, or the
 * clicked point for anything else.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.SmartMoveEntityCmd
{
    public class SmartMoveNonEntityStrategy : SmartMoveStrategy
    {
        public SmartMoveNonEntityStrategy(IExtendedCadEditor cadEditor) : base(cadEditor)
        {
        }

        public override bool Execute(CadGraphicObject selectedCadObject, Point3d? selectedPoint)
        {
            // selectedPoint must have a value, because .Value throws on a null Nullable.
            // SmartMoveEntityCommand always passes a point.
            return CadEditor.UserActions.StartMoveHandles(
                new List<string>() { selectedCadObject.Handle.ToString() }, FindNearestPoint(selectedCadObject, selectedPoint.Value));
        }

        private Point3d FindNearestPoint(CadGraphicObject selectedCadObject, Point3d selectedPoint)
        {
            var line = selectedCadObject as CadLine;
            if (line != null)
            {
                // For example, a line from (0,0) to (10,0) clicked at (4,3) gives the base point
                // (4,0).
                return line.LineSegment3d.GetClosestPointTo_(selectedPoint);
            }

            var block = selectedCadObject as CadBlockReference;
            if (block != null)
            {
                return block.Position;
            }

            return selectedPoint;
        }
    }
}
