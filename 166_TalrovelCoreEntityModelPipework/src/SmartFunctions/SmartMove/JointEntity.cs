/*
 * Wraps a pipe network entity for joint detection during a smart move: pipe segments expose their
 * CAD line, all other entities their block reference. Wrappers compare by drawing handle. This
 * lets the fresh instances created by GetConnectedJointEntities be matched against wrappers
 * already collected. IsColinearTo decides whether a neighbour lies on the same straight run as a
 * pipe, and VerbindungsPunkt records the connection point through which a wrapper was reached.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;
using CadArrow = Talrovel.Core.CadApi.GraphicPrimitives.CadLine;
using CadBlockReference = Talrovel.Core.CadApi.GraphicPrimitives.CadBlockReference;

namespace Talrovel.Core.EntityModel.Pipework.SmartFunctions.SmartMove
{
    /// <summary>
    /// Diese Klasse ist ein Wrapper für die RohrnetzBaseEntity
    /// Er stellt zusätzliche Funktionen bereit, die für die Bestimmung von Joints benötigt werden
    /// </summary>
    public class JointEntity
    {
        /// <summary>
        /// Set only by GetConnectedJointEntities; a wrapper built directly by the constructor keeps
        /// the default point.
        /// </summary>
        public Point3d VerbindungsPunkt { get; private set; }

        /// <summary>
        /// Tolerance of 0.001 used when checking a connection point against a pipe line.
        /// </summary>
        private readonly Tolerance _pointTolerance = new Tolerance(0.001, 0.001);

        /// <summary>
        /// Anything that is not a RohrsegmentEntity is treated as a RohrnetzEntity, leaving CadLine
        /// null and setting CadBlockReference instead.
        /// </summary>
        public JointEntity(RohrnetzBaseEntity rohrnetzBaseEntity)
        {
            RohrnetzBaseEntity = rohrnetzBaseEntity;
            RohrsegmentEntity entityRohrsegment = RohrnetzBaseEntity as RohrsegmentEntity;
            if (entityRohrsegment != null)
            {
                CadLine = entityRohrsegment.GetCadObject() as CadArrow;
                IsPipe = true;
            }
            else
            {
                RohrnetzEntity entityRohrnetz = RohrnetzBaseEntity as RohrnetzEntity;
                CadBlockReference = entityRohrnetz.GetCadObject() as CadBlockReference;
                IsPipe = false;
            }
            Handle = (string)RohrnetzBaseEntity.Handle;
        }

        public string Handle { get; }

        public bool IsPipe { get; }

        public CadArrow CadLine { get; }

        public CadBlockReference CadBlockReference { get; }

        public RohrnetzBaseEntity RohrnetzBaseEntity;

        /// <summary>
        /// Equality goes by Handle only, so List.Contains matches wrappers of the same drawing
        /// entity even when they are separate instances. Null equals only null, and another type
        /// is never equal.
        /// </summary>
        public static bool operator ==(JointEntity ent1, JointEntity ent2) => ent1?.Equals(ent2) ?? ent2 is null;

        public static bool operator !=(JointEntity ent1, JointEntity ent2) => !(ent1 == ent2);

        public override bool Equals(object obj) => obj is JointEntity ent2 && Handle == ent2.Handle;

        public override int GetHashCode() => Handle.GetHashCode();

        /// <summary>
        /// Builds one new wrapper per entity reached over each connection, tagged with that
        /// connection's point. An entity reachable over two connections appears twice, once per
        /// point.
        /// </summary>
        public IEnumerable<JointEntity> GetConnectedJointEntities()
        {
            List<JointEntity> connectedComponents = new List<JointEntity>();
            foreach (CadEntityConnection connection in RohrnetzBaseEntity.Connections)
            {
                foreach (RohrnetzBaseEntity rohrnetzComponent in connection.GetConnectedEntities(false))
                {
                    connectedComponents.Add(new JointEntity(rohrnetzComponent) { VerbindungsPunkt = connection.VerbindungsPunkt });
                }
            }

            return connectedComponents;
        }

        /// <summary>
        /// Two pipes are tested by collinearity of their segments, and two non-pipes are never
        /// collinear. For one pipe and one fitting, it counts the fitting's connection points on
        /// the pipe's line, testing the segment from the point to the pipe start or equality with
        /// the start, which covers the zero-length case. A fitting with one connection needs that
        /// one on the line; a fitting with more needs at least two. E.g. a tee with three
        /// connections, two on the line, is collinear; an elbow with two connections, one on the
        /// line, is not.
        /// </summary>
        public bool IsColinearTo(JointEntity entity)
        {
            if (IsPipe && entity.IsPipe)
            {
                return CadLine.LineSegment3d.IsCollinearTo_(entity.CadLine.LineSegment3d);
            }
            if (IsPipe == false && entity.IsPipe == false)
            {
                return false;
            }

            CadEntityConnection[] connections = null;
            LineSegment3d pipeSegment = null;
            if (IsPipe)
            {
                connections = entity.RohrnetzBaseEntity.Connections.ToArray();
                pipeSegment = CadLine.LineSegment3d;
            }
            else
            {
                connections = RohrnetzBaseEntity.Connections.ToArray();
                pipeSegment = entity.CadLine.LineSegment3d;
            }
            int countColinearConnections = 0;
            foreach (CadEntityConnection connection in connections)
            {
                if (!pipeSegment.IsCollinearTo_(
                        new LineSegment3d(connection.VerbindungsPunkt, pipeSegment.StartPoint), _pointTolerance) &&
                    !connection.VerbindungsPunkt.IsEqualTo(pipeSegment.StartPoint))
                {
                    continue;
                }
                countColinearConnections++;
            }

            if (connections.Length == 1 && countColinearConnections == 1) //e.g. an end pipe with max. one other entity
                return true;
            if (connections.Length > 1 && countColinearConnections >= 2) //pipe with more than one other entity
                return true;
            return false;
        }
    }
}
