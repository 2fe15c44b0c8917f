/*
 * Immutable result of reading an external drawing's insertion units, extents and insertion base
 * point. The parameterless constructor marks a failed read and leaves the other properties at
 * their defaults, while the three-argument constructor marks success.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.DrawingInfos
{
    public class ExternalDrawingInfo
    {
        public ExternalDrawingInfo()
        {
            Success = false;
        }

        public ExternalDrawingInfo(InsUnit insUnit, BoundingBox extents, Point3d insBase)
        {
            Success = true;
            InsUnit = insUnit;
            Extents = extents;
            InsBase = insBase;
        }

        public bool Success { get; }
        public InsUnit InsUnit { get; }
        public BoundingBox Extents { get; }
        public Point3d InsBase { get; }
    }
}
