/*
 * Converts a CntBoundingBox into a BoundingBox whose corners are its minimum and maximum X/Y
 * positions, with Z fixed at 0 on both.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.Extensions
{
    public static class CntBoundingBoxExtensions
    {
        public static BoundingBox AsBoundingBox(this CntBoundingBox cntBoundingBox)
        {
            return new BoundingBox(new Point3d(cntBoundingBox.MinXPos, cntBoundingBox.MinYPos, 0),
                new Point3d(cntBoundingBox.MaxXPos, cntBoundingBox.MaxYPos, 0));
        }
    }
}
