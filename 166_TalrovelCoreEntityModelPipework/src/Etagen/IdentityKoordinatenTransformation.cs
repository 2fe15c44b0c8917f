using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Etagen
{
    /// <summary>
    /// Leaves points unchanged in both directions. Used where drawing and model coordinates
    /// coincide.
    /// </summary>
    public class IdentityKoordinatenTransformation : IZeichnungsKoordinatenTransformation
    {
        /// <summary>
        ///     Überführt im gegebenen Punkt von der Zeichnungs- zur Modellkoordinate.
        /// </summary>
        /// <param name="drawingPoint">Punkt in der Zeichnung.</param>
        /// <returns>Punkt im 3D-Model.</returns>
        public Point3d To3dModel(Point3d drawingPoint)
        {
            return drawingPoint;
        }

        /// <summary>
        ///     Überführt im gegebenen Punkt von der Modell- zur Zeichnungskoordinate.
        /// </summary>
        /// <param name="modelPoint">Punkt im 3D-Model.</param>
        /// <returns>Point in the drawing.</returns>
        public Point3d ToDrawing(Point3d modelPoint)
        {
            return modelPoint;
        }
    }
}
