/*
 * Pairs one room boundary segment with its SideDirection. RbzRoom and RbzRoomInfo each create four
 * of these, and RbzLine and RbzPoint test against the segment.
 */
using System;
using Talrovel.Core.CadApi;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzSide:RbzBase
    {
        public RbzSide(LineSegment3d lineSegment, SideDirection sideDirection)
        {
            LineSegment = lineSegment;
            SideDirection = sideDirection;
        }

        public LineSegment3d LineSegment { get; }
        public SideDirection SideDirection { get; }

        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            throw new NotImplementedException();
        }
    }
}
