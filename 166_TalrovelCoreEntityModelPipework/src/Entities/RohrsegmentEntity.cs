/*
 * Models a pipe segment backed by a CAD line. Connections are rebuilt from the line on each read:
 * Id 1 at the start point and Id 2 at the end point, both neutral and connectable only to the
 * lowercased Talrovel ID of the line's logical layer. Setting IstErdVerlegt restyles the drawn
 * line and writes it back to the drawing. CanConvert decides which CAD objects qualify.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;

using Teigha.Geometry;

using BoundingBox = Talrovel.Core.CadApi.GraphicPrimitives.BoundingBox;

#endregion Using Directives

namespace Talrovel.Core.EntityModel.Pipework.Entities {

  /// <summary>
  /// Generic Class for a Pipesegment
  /// </summary>
  [CadEntityRegistration("RohrsegmentEntity", TempRohrType)]
  public class RohrsegmentEntity : BeschriftbaresEntity {

    /// <summary>
    /// Also used as the type name in the registration attribute.
    /// </summary>
    internal const string TempRohrType = "<Rohr>";

    #region IKonnektiertesEntity

    public override CadEntityConnection[] Connections {
      get {
        var list = new List<CadEntityConnection>();

        // A direct cast, so a backing object that is not a CadLine throws InvalidCastException.
        CadLine line = (CadLine) GetCadObject();
        var layer = Layermodel.LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(line.LayerID);

        // One array, shared by both connection points.
        var anschliessbareLayer = new[] { layer.TalrovelID.ToString().ToLower() };

        // Zwei statische Verbindungspunkte
        list.Add(new CadEntityConnection { ParentEntity = this, 
          Id = 1, 
          VerbindungsPunkt = line.StartPoint, 
          Direction = Direction.Neutral, 
          AnschliessbareLayer = anschliessbareLayer });
        list.Add(new CadEntityConnection { ParentEntity = this, 
          Id = 2, 
          VerbindungsPunkt = line.EndPoint, 
          Direction = Direction.Neutral, 
          AnschliessbareLayer = anschliessbareLayer });
        return list.ToArray();
      }
      set {
      }
    }

    #endregion IKonnektiertesEntity
    #region Erd-/Aufdachleitung

    private bool _IstErdVerlegt;

    [Category("Technische Daten")]
    public bool IstErdVerlegt {
      get => this._IstErdVerlegt;
      set {
        if (value != this._IstErdVerlegt) {
          _IstErdVerlegt = value;
          // Without a drawing only the flag changes. RohrsegmentSymbol reads the flag when it
          // first creates the line, so a new line still gets the matching line type.
          if (Drawing != null) {
            var cadObject = Drawing.CadObjects.GetCadObject(this.Handle);

            // Only the line type is chosen: DASHED when laid underground, ByLayer otherwise. The
            // other two format arguments are null.
            cadObject.Format = new CadFormat(null,
                                            IstErdVerlegt
                                            ? CadApi.CadFormat.CadLineTypes.DASHED : CadApi.CadFormat.CadLineTypes.ByLayer,
                                            null);
            // The entity is saved onto the fetched object before Update pushes that object back
            // into the drawing.
            this.Save(cadObject);

            Drawing.CadObjects.Update(cadObject, false);
          }
        }
      }
    }

    #endregion Erd-/Aufdachleitung



    public RohrsegmentEntity() {
        
    }

    /// <summary>
    /// Checks whether a CadObject can be converted to a RohrSegmentEntity
    /// </summary>
    /// <param name="cadObject"></param>
    /// <returns>True if the cad object is a line</returns>
    public static bool CanConvert(CadGraphicObject cadObject) {
      // True only for a CadLine whose layer ID is in the factory's list of pipe-segment layers.
      // Lines on other layers are rejected.
      return cadObject is CadLine && CadEntityFactory.LinienSindRohrsegmenteLayers.Contains(cadObject.LayerID);
    }

    public override CadPolyLine GetBoundingLine2d() {
      CadLine cl = GetCadObject() as CadLine;
      return new CadPolyLine(new Point3d[] { cl.StartPoint, cl.EndPoint });
    }

    /// <summary>
    /// Returns false when either entity is not backed by a CadLine. Otherwise IsCollinearTo_
    /// decides on the two line segments.
    /// </summary>
    public bool IsColinearTo(RohrsegmentEntity rohrsegmentEntity) {
      var line1 = this.GetCadObject() as CadLine;
      if (line1 == null) return false;
      var line2 = rohrsegmentEntity.GetCadObject() as CadLine;
      if (line2 == null) return false;
      return line1.LineSegment3d.IsCollinearTo_(line2.LineSegment3d);
    }
  }
}
