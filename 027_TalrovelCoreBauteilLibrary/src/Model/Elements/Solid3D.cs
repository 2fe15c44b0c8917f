using System.Windows.Media.Media3D;

namespace Talrovel.Core.BauteilLibrary.Model.Elements
{
    /// <summary>
    /// A 3D body of a symbol graphic: a polyface (its vertices and the face list of vertex indices) placed at the
    /// insertion point, turned by Rotation, scaled per axis and extruded along ExtrusionVector.
    /// </summary>
    public class Solid3D : GraphicElement
    {
        public Point3D InsertionPoint { get; set; }

        public Point3D[] VertexList { get; set; }

        public int[] FaceList { get; set; }

        public double Rotation { get; set; }

        public Point3D Scale { get; set; }

        public Vector3D ExtrusionVector { get; set; }
    }
}
