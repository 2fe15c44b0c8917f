/*
 * Places a new block reference to the same block as the template reference, at the given insertion
 * point and on the template's layer. It uses ByLayer color and lineweight and a Continuous line
 * type. The parameterless constructor leaves the template null, so CreateCadObject needs the other
 * constructor.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core;
  using Talrovel.Core.CadApi.CadFormat;
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  using Teigha.Geometry;

  public class Strangsymbol : CadSymbol<StrangSymbolEntity> {
    private readonly CadBlockReference _blockRef;

    private readonly Point3d _insertionPoint;

    public Strangsymbol() { }

    public Strangsymbol(CadBlockReference blockRef, Point3d insertionPoint) {
      this._blockRef = blockRef;
      this._insertionPoint = insertionPoint;
    }

    protected override CadGraphicObject CreateCadObject() {
      var blockReference = new CadBlockReference(this._blockRef.ReferencedBlock, this._insertionPoint, 1);

      blockReference.LayerID = this._blockRef.LayerID;
      blockReference.Format = new CadFormat(CadColors.ByLayer, CadLineTypes.Continuous, CadLineWeights.ByLayer);
      return blockReference;
    }
  }
}
