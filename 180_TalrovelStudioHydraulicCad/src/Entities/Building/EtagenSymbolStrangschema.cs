/*
 * Builds the riser-diagram symbol for one floor as a CAD block in local coordinates, with its
 * origin at the bottom-left corner. The block is then inserted at the given point. The floor
 * entity supplies the height, the slab thickness and the label, and the constructor supplies the
 * width. The block holds a frame rectangle, a slab line, two inner side lines, the name attribute
 * and a vertical height text.
 */
using System;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Building
{
  public class EtagenSymbolStrangschema : CadSymbol<EtagenEntity>
  {
    /// <summary>
    /// Total symbol width along X, in drawing units.
    /// </summary>
    private double _Breite;
    /// <summary>
    /// Insertion point of the block reference in the drawing.
    /// </summary>
    private Point3d _BottomLeftPoint;

    public EtagenSymbolStrangschema(EtagenEntity EtagenEntity, Point3d bottomLeftPoint, double breite)
      : base()
    {
      _Breite = breite;
      _BottomLeftPoint = bottomLeftPoint;
      DataEntity = EtagenEntity;
    }

    protected override CadGraphicObject CreateCadObject()
    {
      var block = new CadBlock();
      // The height vector lifts points to the top of the floor.
      var Verschiebung = DataEntity.Hoehe * Vector3d.YAxis; //Verschiebung innerhalb des Blockes, damit wir die Breite und Höhe simpel & einfach nutzen können.
      var VerschiebungBreite = _Breite * Vector3d.XAxis; // Verschiebung auf die gesamte Breiter

      var deckenStaerkeVec3d = Vector3d.YAxis * DataEntity.DeckenStaerke;
      // Inset of the two inner side lines from the left and right edges.
      var vecBörderVakat = Vector3d.XAxis * 0.25;

      // Corners in the order bottom-left, bottom-right, top-right, top-left, forming the floor
      // frame.
      var pts = new[] { Point3d.Origin, Point3d.Origin + VerschiebungBreite, Point3d.Origin + Verschiebung + VerschiebungBreite, Point3d.Origin + Verschiebung, };
      block.Add(new CadPolyLine(pts));
      // The slab line sits one slab thickness below the top. For example, height 3, thickness 0.3
      // and width 10 give a line from (0, 2.7) to (10, 2.7).
      block.Add(new CadLine(Point3d.Origin + Verschiebung - deckenStaerkeVec3d, Point3d.Origin + Verschiebung - deckenStaerkeVec3d + VerschiebungBreite));

      // This left edge is not added to the block; it serves only to find the midpoint for the
      // height text.
      var BoundaryLeft = new CadLine(Point3d.Origin, Point3d.Origin + Verschiebung);
      // The inner left line runs 0.25 in from the left edge over the full height; the next line
      // mirrors it 0.25 in from the right edge.
      block.Add(new CadLine(Point3d.Origin + vecBörderVakat, Point3d.Origin + vecBörderVakat + Verschiebung));
      block.Add(new CadLine(Point3d.Origin - vecBörderVakat + VerschiebungBreite, Point3d.Origin - vecBörderVakat + VerschiebungBreite + Verschiebung));

      // The name is a block attribute placed 0.5 right of the origin and 0.2 below it, with text
      // height 0.175.
      block.Add(new CadAttribute("Bezeichnung", DataEntity.Bezeichnung, Point3d.Origin + new Vector3d(0.5, -0.2, 0.0), 0.175));
      // The height is written as, for example, "3 m", rotated 90 degrees near the middle of the
      // left edge.
      block.Add(new CadText(String.Format("{0} m", DataEntity.Hoehe), BoundaryLeft.CenterPoint + new Vector3d(0.2, -0.2, 0), 0.175) { Rotation = 90 });

      // Inserted at the bottom-left point with scale 1, on the floor entity's default layer.
      return new CadBlockReference(block, _BottomLeftPoint, 1) { LayerID = DataEntity.GetDefaultLayer() };
    }
  }
}
