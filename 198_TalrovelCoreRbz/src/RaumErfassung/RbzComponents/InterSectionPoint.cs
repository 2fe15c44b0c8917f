/*
 * Holds a fixed pairing of a 3D point with the RbzSide it belongs to. Both values are set once in
 * the constructor and are exposed through get-only properties.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class InterSectionPoint
    {
        public InterSectionPoint(Point3d point, RbzSide side)
        {
            Point = point;
            Side = side;
        }

        public Point3d Point { get; }
        public RbzSide Side { get; }
    }
}
