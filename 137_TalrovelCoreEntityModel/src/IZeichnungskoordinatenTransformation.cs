using Teigha.Geometry;

namespace Talrovel.Core.EntityModel
{
    /// <summary>
    /// Rechnet Zeichnungspunkte in Modelpunkte und umgekehrt um.
    /// </summary>
    public interface IZeichnungsKoordinatenTransformation
    {
        /// <summary>
        /// To3dModel and ToDrawing convert in opposite directions between the two coordinate
        /// systems.
        /// </summary>
        Point3d To3dModel(Point3d drawingPoint);
        Point3d ToDrawing(Point3d modelPoint);
    }
}
