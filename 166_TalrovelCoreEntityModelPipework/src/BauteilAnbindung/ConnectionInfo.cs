/*
 * Records how one pipe line takes part in connecting components: its CAD connection, its line, a
 * distance, a list of collinear lines, a counter and a connected flag. Setting RohrnetzEntity is
 * the usual way to fill Line. The two intersection methods build Teigha Line3d objects from this
 * Line and the other Line and then test for or return their meeting point, so Line must be set on
 * both objects first.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class ConnectionInfo
    {
        private RohrnetzBaseEntity _rohrnetzEntity;
        public ConnectionInfo()
        {
            ColinearCadLines = new List<ConnectionInfo>();
            Count = 0;
        }

        public CadEntityConnection Connection { get; set; }
        public CadLine Line { get; set; }

        /// <summary>
        /// Write-only; only a RohrsegmentEntity changes Line, and if its CAD object is not a
        /// CadLine the "as" cast leaves Line null.
        /// </summary>
        public RohrnetzBaseEntity RohrnetzEntity
        {
            set
            {
                _rohrnetzEntity = value;
                if (_rohrnetzEntity is RohrsegmentEntity rohrsegmentEntity)
                {
                    Line = rohrsegmentEntity.GetCadObject() as CadLine;
                }
            }
        }
        public double DistanceToLowerLeft { get; set; }
        public List<ConnectionInfo> ColinearCadLines { get; set; }
        public int Count { get; set; }
        public bool IsConnected { get; set; }

        /// <summary>
        /// Line3d built from two points is the unbounded line through them, so a crossing beyond
        /// either segment end also counts as an intersection.
        /// </summary>
        public bool IsIntersectWith(ConnectionInfo connection)
        {
            var firstLine = new Line3d(Line.StartPoint, Line.EndPoint);
            var secondLine = new Line3d(connection.Line.StartPoint, connection.Line.EndPoint);

            var result = firstLine.IntersectWith(secondLine);

            return result != null && result.Any();
        }

        /// <summary>
        /// Call only after IsIntersectWith returned true; it takes the first point of the
        /// intersection result without checking that one exists.
        /// </summary>
        public Point3d IntersectWith(ConnectionInfo connection)
        {
            var firstLine = new Line3d(Line.StartPoint, Line.EndPoint);
            var secondLine = new Line3d(connection.Line.StartPoint, connection.Line.EndPoint);

            return firstLine.IntersectWith(secondLine)[0];
        }
    }
}
