/*
 * Uses the supplied polyline itself as the CAD object, after setting its layer to
 * RoofAreaEntity.DachflächenLayer. The caller's instance is changed and returned, not a new one.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  public class RoofAreaSymbol : CadSymbol<RoofAreaEntity> {

    private readonly CadPolyLine _cadPolyLine;

    public RoofAreaSymbol(CadPolyLine cadPolyLine) {
      this._cadPolyLine = cadPolyLine;
    }

    protected override CadGraphicObject CreateCadObject() {

      this._cadPolyLine.LayerID = RoofAreaEntity.DachflächenLayer;
      return this._cadPolyLine;
    }
  }
}
