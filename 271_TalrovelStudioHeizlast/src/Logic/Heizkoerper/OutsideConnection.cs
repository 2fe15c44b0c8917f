/*
 * Holds a 3D connection point together with a one-byte identifier.
 */
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Logic.Heizkoerper
{
    public class OutsideConnection
    {
        public Point3d VerbindungsPunkt { get; set; }
        public byte Id { get; set; }
    }
}
