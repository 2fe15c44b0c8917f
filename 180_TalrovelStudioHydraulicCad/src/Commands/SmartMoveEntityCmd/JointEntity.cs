using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.SmartMoveEntityCmd
{
    /// <summary>
    /// Kapselt ein Rohrnetzelement für die SmartMove-Routien zum Verschieben von Rohrleitungsabschnitten.
    /// </summary>
    public class JointEntity
    {
        private readonly Tolerance _pointTolerance = new Tolerance(0.001, 0.001);
        
        /// <summary>
        /// Setzt die RohrnetzBaseEntity und markiert diese optische.
        /// </summary>
        /// <param name="rohrnetzBaseEntity">Die RohrnetzBaseEntity für die Klasse.</param>
        public JointEntity(RohrnetzBaseEntity rohrnetzBaseEntity)
        {
            RohrnetzBaseEntity = rohrnetzBaseEntity;
            var rohrsegment = RohrnetzBaseEntity as RohrsegmentEntity;
            if (rohrsegment != null)
            {
                CadLine = rohrsegment.GetCadObject() as CadLine;
                IsPipe = true;
            }
            else
            {
                var rohrnetzEntity = RohrnetzBaseEntity as RohrnetzEntity;
                CadBlockReference = rohrnetzEntity.GetCadObject() as CadBlockReference;
                IsPipe = false;
            }

            Handle = RohrnetzBaseEntity.Handle;
        }

        /// <summary>
        /// Die RohrnetzBaseEntity.
        /// </summary>
        public RohrnetzBaseEntity RohrnetzBaseEntity;

        /// <summary>
        /// Holt den Punkt der Verbidung zu der übergebenen Entity.
        /// </summary>
        public Point3d VerbindungsPunkt { get; private set; }

        /// <summary>
        /// Das Handle der RohrnetzBaseEntity.
        /// </summary>
        public string Handle { get; }

        /// <summary>
        /// Ist Entity ein Rohr.
        /// </summary>
        public bool IsPipe { get; }

        /// <summary>
        /// Die CadLine des Rohres.
        /// </summary>
        public CadLine CadLine { get; }

        /// <summary>
        /// Das CadBlockReference des Bauteils.
        /// </summary>
        public CadBlockReference CadBlockReference { get; }

        /// <summary>
        /// Der Operator == bewirkt das nur auf das gleich Handle geprüft wird.
        /// </summary>
        /// <param name="ent1">Das JointEntity objekt dieser Seite des Vergleichs.</param>
        /// <param name="ent2">Das JointEntity objekt der anderen Seite des Vergleichs.</param>
        /// <returns>True, wenn beide Handles gleich sind.</returns>
        public static bool operator ==(JointEntity ent1, JointEntity ent2)
        {
            if (ReferenceEquals(ent1, null))
            {
                return ReferenceEquals(ent2, null);
            }

            return ent1.Equals(ent2);
        }

        /// <summary>
        /// Der Operator != bewirkt das nur auf das gleich Handle geprüft wird.
        /// </summary>
        /// <param name="ent1">Das JointEntity objekt dieser Seite des Vergleichs.</param>
        /// <param name="ent2">Das JointEntity objekt der anderen Seite des Vergleichs.</param>
        /// <returns>True, wenn beide Handles ungleich sind.</returns>
        public static bool operator !=(JointEntity ent1, JointEntity ent2)
        {
            return !(ent1 == ent2);
        }

        public override bool Equals(object obj)
        {
            var ent2 = obj as JointEntity;
            return !ReferenceEquals(ent2, null) && Handle == ent2.Handle;
        }
        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }

        /// <summary>
        /// Holt die Elemente, die mit der RohrnetzBaseEntity verbunden sind.
        /// </summary>
        public IEnumerable<JointEntity> GetConnectedJointEntities()
        {
            var entities = new List<JointEntity>();

            foreach (var connection in RohrnetzBaseEntity.Connections)
            {
                var connectedEntities = connection.GetConnectedEntities();
                foreach (var rohrnetzBaseEntity in connectedEntities)
                {
                    var jointEntity = new JointEntity(rohrnetzBaseEntity)
                    {
                        VerbindungsPunkt = connection.VerbindungsPunkt
                    };

                    entities.Add(jointEntity);
                }
            }

            return entities;
        }
        
        public bool IsColinearTo(JointEntity entity)
        {
            if (IsPipe && entity.IsPipe)
            {
                return CadLine.LineSegment3d.IsCollinearTo_(entity.CadLine.LineSegment3d);
            }

            if (!IsPipe && !entity.IsPipe)
            {
                return false;
            }

            CadEntityConnection[] connections = null;
            LineSegment3d calcLine = null;
            if (IsPipe)
            {
                connections = entity.RohrnetzBaseEntity.Connections.ToArray();
                calcLine = CadLine.LineSegment3d;
            }
            else
            {
                connections = RohrnetzBaseEntity.Connections.ToArray();
                calcLine = entity.CadLine.LineSegment3d;
            }

            int count = 0;
            foreach (var connection in connections)
            {
                var connPoint3d = new LineSegment3d(connection.VerbindungsPunkt, calcLine.StartPoint);
                if (calcLine.IsCollinearTo_(connPoint3d, _pointTolerance) ||
                    connection.VerbindungsPunkt.IsEqualTo(calcLine.StartPoint))
                {
                    count++;
                }
            }

            if (connections.Length == 1 && count == 1)
            {
                return true;
            }

            if (connections.Length > 1 && count >= 2)
            {
                return true;
            }

            return false;
        }
    }
}
