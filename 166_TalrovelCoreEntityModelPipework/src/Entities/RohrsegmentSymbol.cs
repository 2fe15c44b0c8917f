/*
 * Creates a CAD line between the stored points on the stored layer, dashed when the attached
 * entity's IstErdVerlegt is set and ByLayer otherwise. CreateCadObject reads DataEntity, which
 * this constructor does not set, so DataEntity must already hold the entity by then.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {

  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;
  using Teigha.Geometry;

  public class RohrsegmentSymbol : CadSymbol<RohrsegmentEntity> {

    private readonly Point3d _startPoint, _endPoint;
    
    private readonly string _layerId;

    public RohrsegmentSymbol(Point3d startPoint, Point3d endPoint, string layerId) {
      this._startPoint = startPoint;
      this._endPoint = endPoint;
      this._layerId = layerId;
    }

    protected override CadGraphicObject CreateCadObject() {
      return new CadLine(this._startPoint, this._endPoint) { 
        LayerID = this._layerId, 
        Format = new CadFormat(null, 
          base.DataEntity.IstErdVerlegt ? CadApi.CadFormat.CadLineTypes.DASHED : CadApi.CadFormat.CadLineTypes.ByLayer, 
          null),
      };
    }
  }
}
