/*
 * A straight pipe between two points on a layer, which is the shape of SmartPipeService's result
 * pipes.
 */
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpResultPipe
    {
        /// <param name="layerId">Layer of the pipe</param>
        public SpResultPipe(string layerId, Point3d startPoint, Point3d endPoint)
        {
            LayerId = layerId;
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public string LayerId { get; }
        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }

        public Point3d MidPoint => LineSegment.MidPoint;

        /// <summary>
        /// A new LineSegment3d is built on every access, and MidPoint builds one too.
        /// </summary>
        public LineSegment3d LineSegment => new LineSegment3d(StartPoint, EndPoint);
    }
}
