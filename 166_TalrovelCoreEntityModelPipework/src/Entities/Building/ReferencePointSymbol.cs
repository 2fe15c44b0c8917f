/*
 * Draws a storey's reference point as a block centred on the origin and inserted at a stored
 * position. SetPosition can be called before or after the block reference exists.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Entities.Building
{
    /// <summary>
    /// The symbol of a storey's reference point: a cross with two circles.
    /// </summary>
    public class ReferencePointSymbol : CadSymbol<ReferencePointEntity>
    {
        private const string BlockName = "ReferencePoint";

        /// <summary>
        /// Used only when the CAD object is created, so a position set earlier still applies.
        /// </summary>
        private Point3d _position = Point3d.Origin;

        /// <summary>
        /// Sets where the reference point is inserted.
        /// </summary>
        public void SetPosition(Point3d position)
        {
            _position = position;
            // Moves a block reference that has already been created, so calls made after drawing
            // also take effect.
            if (CadObject is CadBlockReference blockReference)
            {
                blockReference.Position = position;
            }
        }

        protected override CadGraphicObject CreateCadObject()
        {
            var block = new CadBlock(BlockName);

            // Two lines of length 0.4 cross at the block origin, which is the insertion point.
            block.Add(new CadLine(new Point3d(0.2, 0, 0), new Point3d(-0.2, 0, 0)));
            block.Add(new CadLine(new Point3d(0, 0.2, 0), new Point3d(0, -0.2, 0)));
            block.Add(new CadCircle(Point3d.Origin, 0.1));
            block.Add(new CadCircle(Point3d.Origin, 0.05));

            // Inserted at the last position set, at scale 1, on the entity's default layer.
            return new CadBlockReference(block, _position, 1) { LayerID = DataEntity.GetDefaultLayer() };
        }
    }
}
