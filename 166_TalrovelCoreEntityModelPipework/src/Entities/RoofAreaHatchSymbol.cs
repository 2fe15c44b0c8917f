/*
 * Wraps the supplied hatch in a new block, after putting it on the hatch layer with a SOLID
 * pattern and scale 1. The passed hatch instance itself is changed.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  public class RoofAreaHatchSymbol : CadSymbol<RoofAreaHatchEntity> {

    private readonly CadHatch _cadHatch;

    public RoofAreaHatchSymbol(CadHatch cadHatch) {
      this._cadHatch = cadHatch;
    }

    protected override CadGraphicObject CreateCadObject() {

      this._cadHatch.LayerID = RoofAreaHatchEntity.DachflächenLayer;
      _cadHatch.HatchPattern = "SOLID";
      _cadHatch.HatchScale = 1;

      var center = this._cadHatch.CenterPoint;
      // The hatch is moved so its center sits at the block origin, and the reference is inserted
      // at the old center. The hatch therefore keeps its drawn position.
      this._cadHatch.Move(-center.GetAsVector());

      CadBlock block = new CadBlock();
      block.Add(this._cadHatch);

      var result = new CadBlockReference(block, center, 1) {
        LayerID = RoofAreaHatchEntity.DachflächenLayer
      };

      return result;
    }
  }
}
