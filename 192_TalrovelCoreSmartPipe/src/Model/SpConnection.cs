/*
 * A component connection's layer, position and direction vector, which SmartPipeService passes to
 * the matching-pipe finder for each component.
 */
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpConnection
    {
        public SpConnection(string layerId, Point3d position, Vector3d anbindungsDirection)
        {
            LayerId = layerId;
            Position = position;
            AnbindungsDirection = anbindungsDirection;
        }

        public string LayerId { get; }
        public Point3d Position { get; }
        public Vector3d AnbindungsDirection { get; }
    }
}
