/*
 * Draws a storey frame as a block that holds a rectangle and the storey's name. The rectangle is
 * built from the origin, so inserting the block at Position puts the frame's lower left corner
 * there.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Entities.Building
{
    /// <summary>
    /// The storey frame: a block holding the frame's rectangle and the storey's name, inserted at its lower left corner.
    /// </summary>
    public class EtagenSymbol : CadSymbol<EtagenEntity>
    {
        /// <summary>
        /// Leaves Height and Width at 0 and Position at its default.
        /// </summary>
        public EtagenSymbol()
        {
        }

        public EtagenSymbol(EtagenEntity entity, Point3d position, double height, double width) : base(entity)
        {
            Height = height;
            Position = position;
            Width = width;
        }

        public double Height { get; private set; }

        public Point3d Position { get; private set; }

        public double Width { get; private set; }

        protected override CadGraphicObject CreateCadObject()
        {
            // Block coordinates run from the origin: a width of 20 and a height of 10 give the
            // corners (0,0), (20,0), (20,10) and (0,10).
            var points = new[]
            {
                Point3d.Origin,
                new Point3d(Width, 0, 0),
                new Point3d(Width, Height, 0),
                new Point3d(0, Height, 0)
            };

            var block = new CadBlock();
            // The ByBlock format makes the rectangle take its colour, linetype and weight from the
            // block reference.
            block.Add(new CadPolyLine(points)
            {
                LayerID = EtagenEntity.DefaultLayer,
                Format = new CadFormat(CadColors.ByBlock, CadLineTypes.ByBlock, CadLineWeights.ByBlock)
            });
            // The storey's name is placed 0.2 units right of and 0.2 units above the lower left
            // corner.
            block.Add(new CadAttribute("Bezeichnung", DataEntity.Bezeichnung, new Point3d(0.2, 0.2, 0), 1));

            // The reference carries the entity's default layer, and the rectangle inside keeps
            // EtagenEntity.DefaultLayer.
            return new CadBlockReference(block, Position, 1) { LayerID = DataEntity.GetDefaultLayer() };
        }
    }
}
