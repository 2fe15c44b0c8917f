using Talrovel.Core.PipeNetwork.Model.Bauteile;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.PipeNetwork.Model
{
    /// <summary>
    /// Knoten im Netzwerkmodell
    /// </summary>
    [Table("NetzwerkKnoten")]
    [Serializable]
    public class NetworkNode : INetworkNode
    {
        public const string Ignore = "NotConnected";

        /// <summary>
        /// Positionswert als String repräsentiert
        /// </summary>
        [ReadOnly(true)]
        public string PositionAsString
        {
            get
            {
                if (Position.HasValue)
                {
                    // The invariant culture keeps the separators fixed so that Point3D.Parse in
                    // the setter can read the text back on any machine.
                    return Position.Value.ToString(CultureInfo.InvariantCulture);
                }

                return string.Empty;
            }

            set
            {
                // Null and empty both clear the position, matching the getter's empty result for a
                // missing position.
                if (!string.IsNullOrEmpty(value))
                {
                    Position = Point3D.Parse(value);
                }
                else
                {
                    Position = null;
                }
            }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der Talrovel.Core.PipeNetwork.Model.NetworkNode Klasse
        /// </summary>
        public NetworkNode()
        {
            Medium = Medium.Unspecified;
        }

        internal NetworkNode(string nodeId, Medium medium)
        {
            NodeId = nodeId;
            Medium = medium;
        }

        private readonly List<Anschluss> _anschlüsse = new List<Anschluss>();

        /// <summary>
        /// Einbauteile, die an diesem Knoten angeschlossen sind
        /// </summary>
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IEnumerable<Einbauteil> AngeschlosseneEinbauteile
        {
            get
            {
                // toList, weil der Expandable-Dialog sonst in einen Stack-Overflow läuft.
                return Anschlüsse.Select(c => c.Einbauteil).ToList();
            }
        }

        /// <summary>
        /// Alle Anschlüsse, die an diesem Knoten angeschlossen sind.
        /// </summary>
        [ReadOnly(true)]
        public IEnumerable<Anschluss> Anschlüsse
        {
            get
            {
                // This is the live list, so callers see later additions and removals.
                return _anschlüsse;
            }
        }
        
        private string _name;

        /// <summary>
        /// Description des Knoten. Ist somit der Name des gerenderten Objekts.
        /// </summary>
        [ReadOnly(true)]
        public string Name
        {
            get
            {
                // An explicit name wins. Otherwise the key doubles as the display name.
                return _name ?? NodeId;
            }

            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Position in 3D-Koordinaten
        /// </summary>
        [ReadOnly(true)]
        public Point3D? Position { get; set; }

        /// <summary>
        /// Typ des Knotens (Gas, Wasser)
        /// </summary>
        [ReadOnly(true)]
        public Medium Medium { get; set; }

        /// <summary>
        /// Primär-Schlüssel des Knotens
        /// </summary>
        [Key]
        [ReadOnly(true)]
        public string NodeId { get; internal set; }

        /// <summary>
        /// Gibt eine System.String zurück, die das momentane NetworkNode Objekt darstellt.
        /// </summary>
        /// <returns>
        /// Ein System.String, der das momentane NetworkNode Objekt darstellt.
        /// </returns>
        public override string ToString()
        {
            // Name already falls back to NodeId, so the position-based text is reached only when
            // both _name and NodeId are null.
            return Name ?? (Position == null
                                ? string.Format("Node{0}", NodeId)
                                : string.Format("Node@{0}_{1}_{2}", Position.Value.X, Position.Value.Y, Position.Value.Z));
        }

        /// <summary>
        /// This keeps both directions of the link in step. The list does not check for duplicates,
        /// and the connection is not removed from a node it was attached to before.
        /// </summary>
        internal void AddAnschluss(Anschluss anschluss)
        {
            _anschlüsse.Add(anschluss);
            anschluss.Node = this;
        }

        internal void DeleteAnschluss(Anschluss anschluss)
        {
            // Only the first matching entry is removed. The back-reference is cleared even if the
            // connection was not in this list.
            _anschlüsse.Remove(anschluss);
            anschluss.Node = null;
        }

        /// <summary>
        /// Erstellt ein NetworkNode mit an der übergebenen Position
        /// </summary>
        /// <param name="position">
        /// Position des Knoten
        /// </param>
        /// <param name="medium">
        /// The medium.
        /// </param>
        /// <returns>
        /// Erstellter Knoten
        /// </returns>
        public static NetworkNode CreateNode(Point3D position, Medium medium = Medium.Unspecified)
        {
            // The id is fixed from the position at creation. Changing Position later does not
            // update NodeId.
            return new NetworkNode(GetNodeId(position, medium), medium) { Position = position };
        }

        /// <summary>
        /// Erstellt einen interen Knoten. Dieser ist momentan ausschliesslich für 
        /// Gehäuse/Kreuzungsanschlüsse gedacht.
        /// </summary>
        /// <returns>
        /// Erstellter Knoten
        /// </returns>
        public static NetworkNode CreateInternalNode(string nodeId, params Anschluss[] anschlüsse)
        {
            // The prefix keeps internal ids apart from the position-based ids built by GetNodeId.
            // These nodes never get a position or a medium.
            var node = new NetworkNode("int-" + nodeId, Medium.Unspecified);
            foreach (var anschluss in anschlüsse)
            {
                node.AddAnschluss(anschluss);
            }
            return node;
        }

        public static string GetNodeId(Point3D position, Medium medium)
        {
            // The id is the medium plus each coordinate times 1000, rounded to a whole number, so
            // 0.5 units of the coordinate's thousandths collapse to one id. For example (1.2344,
            // 0, 2) with Medium.Gas gives "Gas@1234_0_2000". The same point with another medium
            // gets a different id.
            return string.Format("{0}@{1:F0}_{2:F0}_{3:F0}", medium, position.X * 1000, position.Y * 1000, position.Z * 1000);
        }

        /// <summary>
        /// Gibt an, dass die Position des NetworkNodes mit der übergebenen Position übereinstimmt.
        /// </summary>
        /// <param name="otherPosition">
        /// Position zum Vergleich.
        /// </param>
        /// <returns>
        /// True, wenn die Position identisch ist; sonst False.
        /// </returns>
        public bool IsPositionEqual(Point3D otherPosition)
        {
            // A node without a position never equals any position.
            if(Position.HasValue)
            {
                return IsPositionEqual(Position.Value, otherPosition);
            }

            return false;
        }

        /// <summary>
        /// Gibt an, dass die Position des NetworkNodes mit der übergebenen Position übereinstimmt.
        /// </summary>
        /// <param name="position">
        /// Postion 1 zum Vergleich.
        /// </param>
        /// <param name="otherPosition">
        /// Postion 2 zum Vergleich.
        /// </param>
        /// <returns>
        /// True, wenn die Position identisch ist; sonst False.
        /// </returns>
        public static bool IsPositionEqual(Point3D position, Point3D otherPosition)
        {
            // Each axis may differ by at most 0.000001, inclusive. This is far tighter than the
            // rounding in GetNodeId, so two nodes with the same id can still compare as unequal
            // here.
            return 
                Math.Abs(position.X - otherPosition.X) <= 0.000001 && 
                Math.Abs(position.Y - otherPosition.Y) <= 0.000001 && 
                Math.Abs(position.Z - otherPosition.Z) <= 0.000001;
        }
    }
}
