/*
 * Holds a 3D connection point together with a byte identifier.
 */
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper
{
    public class OutsideConnection
    {
        public Point3d VerbindungsPunkt { get; set; }
        public byte Id { get; set; }
    }
}
