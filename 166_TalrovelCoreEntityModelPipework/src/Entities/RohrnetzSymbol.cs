/*
 * Builds the CAD object for a RohrnetzEntity: a new block reference to the stored block at the
 * stored insertion point, on the stored layer. The constructor keeps these inputs and attaches the
 * entity as DataEntity for CreateCadObject to use later.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;
  using Teigha.Geometry;

  public class RohrnetzSymbol : CadSymbol<RohrnetzEntity> {

    private readonly CadBlock _referencedBlock;

    private readonly Point3d _insertionPoint;

    private readonly double[] _rotation;

    private readonly string _layerID;

    public RohrnetzSymbol(CadBlock referencedBlock, Point3d insertionPoint, RohrnetzEntity bauteilDaten, string layerID, double[] rotation = null) {
      this._referencedBlock = referencedBlock;
      this._insertionPoint = insertionPoint;
      this._rotation = rotation;
      this._layerID = layerID;
      base.DataEntity = bauteilDaten;
    }

    protected override CadGraphicObject CreateCadObject() {

      var blockReference = new CadBlockReference(this._referencedBlock, this._insertionPoint, 1);
      blockReference.LayerID = this._layerID;

      // Rotation is optional. A supplied array needs at least three entries, used in turn for X, Y
      // and Z.
      if (this._rotation != null) {
        blockReference.RotationX = this._rotation[0];
        blockReference.RotationY = this._rotation[1];
        blockReference.RotationZ = this._rotation[2];
      }

      return blockReference;
    }
  }
}
