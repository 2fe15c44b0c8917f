/*
 * Builds a pipe-diameter marker as a block of concentric circles centred on the block origin, then
 * places that block at Position through a block reference at scale 1.0. Set the properties before
 * the graphic object is created, because they are read only then. Every circle and the reference
 * go on Layer. The inner outline is always drawn, with a solid fill beneath it only when FillInner
 * is set and an outer ring only when OuterDiameterInMeter has a value.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    using Talrovel.Core.CadApi.CadFormat;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.EntityModel.Enities;

    using Teigha.Geometry;

    public class PipeDiameterSymbol : CadSymbol<PipeDiameterEntity>
    {
        public double InnerDiameterInMeter { get; set; }

        public CadColor CadColorOuter { get; set; }

        public CadColor CadColorInner { get; set; }

        public CadColor CadColorFill { get; set; }

        public bool FillInner { get; set; }

        public double? OuterDiameterInMeter { get; set; }

        public Point3d Position { get; set; }

        public string Layer { get; set; }

        protected override CadGraphicObject CreateCadObject()
        {
            var block = new CadBlock();

            if (this.FillInner)
            {
                 var formatFill = new CadFormat(this.CadColorFill, CadLineTypes.Continuous, CadLineWeights.ByLayer);
                 // The radius is half the diameter: an inner diameter of 0.2 m gives a 0.1 m
                 // circle.
                 var fill = new CadCircle(Point3d.Origin, this.InnerDiameterInMeter * 0.5) { LayerID = this.Layer, Format = formatFill, IsSolid = true };
                 block.Add(fill);
            }

            var formatInner = new CadFormat(this.CadColorInner, CadLineTypes.Continuous, CadLineWeights.ByLayer);
            var inner = new CadCircle(Point3d.Origin, this.InnerDiameterInMeter * 0.5) { LayerID = this.Layer, Format = formatInner };
            block.Add(inner);

            if (this.OuterDiameterInMeter.HasValue)
            {
                var formatOuter = new CadFormat(this.CadColorOuter, CadLineTypes.Continuous, CadLineWeights.ByLayer);
                var outer = new CadCircle(Point3d.Origin, this.OuterDiameterInMeter.Value * 0.5) { LayerID = this.Layer, Format = formatOuter };
                block.Add(outer);
            }

            return new CadBlockReference(block, this.Position, 1.0) {LayerID = this.Layer };
        }
    }
}
