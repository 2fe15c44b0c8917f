/*
 * Draws the reference point as a named block: a cross of two lines, each 0.4 long, over two
 * circles of radius 0.1 and 0.05, all centered on the block origin.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Building
{
  /// <summary>
  /// Repräsentiert ein Symbol für den Referenzpunkt.
  /// </summary>
  public class ReferencePointSymbol : CadSymbol<ReferencePointEntity>
  {
    private const string _blockname = "ReferencePoint";

    protected override CadGraphicObject CreateCadObject()
    {
      // Uses a fixed block name, so every reference point shares one block definition name.
      var block = new CadBlock(_blockname);

      block.Add(new CadLine(new Point3d(0.2, 0, 0), new Point3d(-0.2, 0, 0)));
      block.Add(new CadLine(new Point3d(0, 0.2, 0), new Point3d(0, -0.2, 0)));
      block.Add(new CadCircle(new Point3d(0, 0, 0),0.1));
      block.Add(new CadCircle(new Point3d(0, 0, 0), 0.05));

      // Inserted at the origin with scale 1, on the entity's default layer.
      return new CadBlockReference(block, new Point3d(0, 0, 0), 1) { LayerID = DataEntity.GetDefaultLayer() };
    }
  }
}
