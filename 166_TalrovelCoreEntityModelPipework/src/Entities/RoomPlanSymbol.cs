namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  using Teigha.Geometry;

  /// <summary>
  /// Grundriss-Raum Symbol
  /// </summary>
  public class RoomPlanSymbol : CadSymbol<RoomPlanEntity> {

    /// <summary>
    /// Grundriss-Raum Layer
    /// </summary>
    private const string RoomLayer = "DEND_RAUM";

    /// <summary>
    /// The vertices of the background polyline
    /// </summary>
    private readonly Point3d[] _vertices;

    /// <summary>
    /// Initializes a new instance of the <see cref="RoomPlanSymbol"/> class.
    /// </summary>
    /// <param name="vertices">The vertices of the background polyline</param>
    public RoomPlanSymbol(Point3d[] vertices) {
      this._vertices = vertices;
    }

    /// <summary>
    /// Must be implemented from each derived class to factory the CadObject.
    /// </summary>
    /// <returns></returns>
    protected override CadGraphicObject CreateCadObject() {
      // The polyline is built from the vertex array given to the constructor and is always placed
      // on the room layer.
      return new CadPolyLine(this._vertices) { LayerID = RoomLayer };
    }
  }
}
