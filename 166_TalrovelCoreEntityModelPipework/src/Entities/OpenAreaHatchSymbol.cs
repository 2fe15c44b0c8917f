/*
 * Turns a supplied hatch into a block reference. The hatch gets the open-area hatch layer, a solid
 * pattern and scale 1, and is wrapped in a new block. The block's reference is inserted at the
 * hatch's former center on the same layer. The passed hatch object itself is modified.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    public class OpenAreaHatchSymbol : CadSymbol<OpenAreaHatchEntity>
    {
        private readonly CadHatch _cadHatch;

        public OpenAreaHatchSymbol(CadHatch cadHatch)
        {
            _cadHatch = cadHatch;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            _cadHatch.LayerID = OpenAreaHatchEntity.FreiflächenLayer;
            _cadHatch.HatchPattern = "SOLID";
            _cadHatch.HatchScale = 1;

            var centerPoint = _cadHatch.CenterPoint;
            // Shifting the hatch before wrapping puts the block's base point at the hatch center,
            // so inserting at centerPoint keeps the hatch at its original drawing position.
            _cadHatch.Move(-centerPoint.GetAsVector());  //  zum Nullpunkt (0|0|0) schieben

            var block = new CadBlock();

            block.Add(_cadHatch);
            var blockRef = new CadBlockReference(block, centerPoint, 1) { LayerID = OpenAreaHatchEntity.FreiflächenLayer };
            return blockRef;
        }
    }
}
