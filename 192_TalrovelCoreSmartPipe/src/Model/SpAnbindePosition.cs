/*
 * Pairs a point with the pipe and connection it belongs to; SmartPipeService gathers these and
 * passes them to the pipe divider.
 */
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpAnbindePosition
    {
        public SpAnbindePosition(Point3d position, SpPipe pipe, SpConnection connection)
        {
            Position = position;
            Pipe = pipe;
            Connection = connection;
        }

        public Point3d Position { get; }
        public SpPipe Pipe { get; }
        public SpConnection Connection { get; }
    }
}
