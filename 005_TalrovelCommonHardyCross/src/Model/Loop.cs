/*
 * Models one closed ring of pipes for a loop-balancing flow calculation and fixes, when it is
 * built, the direction in which each pipe is walked around the ring. The constructor copies the
 * pipes and derives the walk order, which also fills the direction map. It then rejects rings that
 * are too short, not chained end to end, or that pass a node more than once. Every later query
 * reads that map: signed flow, signed pressure loss, and the start and end node of a pipe in walk
 * direction. Merging two neighbouring rings takes the endpoints of their shared pipes in this
 * ring's walk order and splices the unshared remainders of both rings into a new ring, which runs
 * the same checks again.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.HardyCross.Model
{
    /// <summary>
    /// Stellt einer geschlossene, zusammenhängende, nicht selbstschneidende Leitungsschleife dar. Die Strömungsrichtungen der einzelnen Rohrabschnitte halten sich dabei die Waage, d.h. ist die Summe aller Druckverluste in einer Richtung ungleich Null, findet solange ein Massenausgleich statt, bis die Differenz zu "Null" konvergiert.
    /// </summary>
    public class Loop
    {
        /// <summary>
        /// Bestimmt die Strömungsrichtung eines Rohrabschnitts in Bezug auf die Folge der angegebenen Knoten in der Schleife. Die Dimension der Druckverluste in einer Schleife ist nur im Bezug auf die umlaufende Serie von Knoten aussagekräftig.
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// Rohrabschnitt ist in Rohrschleife in gleicher Richtung wie er seine Definition in einem <see cref="Pipe"/> und <see cref="Node"/> Definition.
            /// </summary>
            AsInPipe,

            /// <summary>
            /// Rohrabschnitt ist in Rohrschleife entgegen der Richtung wie er in seiner Definition in einem <see cref="Pipe"/> und <see cref="Node"/> Datensatz angegeben ist.
            /// </summary>
            Reversed
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Loop"/>-Klasse mit den gegebenen Pipes.
        /// </summary>
        /// <param name="pipes">Die Rohrabschnitte zur Initialisierung der <see cref="Loop"/>.</param>
        public Loop(params Pipe[] pipes) : this(pipes.AsEnumerable())
        {

        }

        /// <summary>
        /// Walk direction of every pipe of the ring, keyed by pipe. It is filled once by
        /// CalculateOrderedNodes during construction and only read afterwards, so every pipe of
        /// Pipes has an entry and no other pipe does.
        /// </summary>
        private readonly Dictionary<Pipe, Direction> _direction = new Dictionary<Pipe, Direction>();

        /// <summary>
        /// Erhält/setzt die Beschreibung der <see cref="Loop"/>.
        /// </summary>
        public string Description { get; set; } = null;   

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Loop"/>-Klasse mit der angegebenen Aufzählung von Pipes.
        /// </summary>
        /// <param name="pipes">Eine Aufzählung von Leitungsabschnitten.</param>
        public Loop(IEnumerable<Pipe> pipes)
        {
            // Copying into an array fixes the ring order and enumerates the input sequence only
            // once.
            Pipes = pipes.ToArray();

            // loop can't be empty
            if (Pipes.Length < 2)
                throw new HardyCrossException("Interner Fehler: Loop kann nicht erzeugt werden. Ursache: 'A loop may not be empty.'");

            // This runs before the connectivity and self-intersection checks because it also fills
            // _direction; it only needs at least two pipes, which the check above guarantees.
            OrderedNodes = CalculateOrderedNodes(Pipes, _direction);

            // loop must be connected
            if (!AreConnected(Pipes))
            {
                // The result of GraphVizVisualizer.CreateGraph for the failing pipes is appended
                // to the exception text so that the offending ring can be inspected from the
                // message alone.
                var z = GraphVizVisualizer.CreateGraph(Pipes);
                throw new HardyCrossException($"Interner Fehler: Loop kann nicht erzeugt werden. Ursache: 'Pipes are not connected.'\r\n{z}");
            }

            // loop must not be self-intersecting
            if (AreSelfIntersecting(Pipes))
            {
                var z = GraphVizVisualizer.CreateGraph(Pipes);
                throw new HardyCrossException($"Interner Fehler: Loop kann nicht erzeugt werden. Ursache: 'Pipes do not form a loop, they are self-intersecting'\r\n{z}");
            }

            // create identifier
            Id = GenerateId(OrderedNodes);
        }

        /// <summary>
        /// Erhält den eindeutigen Bezeichner für die <see cref="Loop"/>.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Erzeugt den eindeutigen Bezeichner für der <see cref="Loop"/> aus der Folge ihrer Rohrabschnitte.
        /// </summary>
        /// <param name="nodes">Die, die <see cref="Loop"/> beschreibenden rundenden Folge von Knoten.</param>
        /// <returns>Der Eidentifizierende Bezeichner der <see cref="Loop"/>.</returns>
        private string GenerateId(IEnumerable<Node> nodes) => string.Join("|", Pipes.Select(n => n.Id));

        /// <summary>
        /// Calculates the ordered nodes of the given array of pipes.
        /// </summary>
        /// <param name="pipes">The array of pipes to calculate the ordered nodes from.</param>
        /// <param name="pipeDirections">The dictionary to update with the pipe directions.</param>
        /// <returns>The ordered nodes of the given array of pipes.</returns>
        private static IEnumerable<Node> CalculateOrderedNodes(Pipe[] pipes, Dictionary<Pipe, Direction> pipeDirections)
        {
            List<Node> orderedNodes = new List<Node>(pipes.Length);

            var firstPipe = pipes[0];

            Node previousEndNode = null;
            // The first pipe has no predecessor, so its direction is taken from the second pipe:
            // if the second pipe touches the first pipe's StartNode, the walk must leave the first
            // pipe there, so it is walked end to start. Example: for A(1→2), B(3→2), C(3→1), B
            // does not touch node 1, so A is AsInPipe and the walk begins at node 1.
            if (pipes[1].IsConnectedTo(firstPipe.StartNode))
            {
                orderedNodes.Add(firstPipe.EndNode);
                previousEndNode = firstPipe.StartNode;
                pipeDirections[firstPipe] = Direction.Reversed;
            }
            else
            {
                orderedNodes.Add(firstPipe.StartNode);
                previousEndNode = firstPipe.EndNode;
                pipeDirections[firstPipe] = Direction.AsInPipe;
            }

            // Each following pipe is AsInPipe when its StartNode is the node where the walk
            // arrived; otherwise it is taken to be entered at its EndNode and marked Reversed.
            // Continuing the example, B starts at 3, not 2, so it is Reversed and adds node 2; C
            // starts at 3 and is AsInPipe, adding node 3, which gives the ordered nodes 1, 2, 3.
            for (int i = 1; i < pipes.Length; i++)
            {
                var pipe = pipes[i];

                bool isReversed = !pipe.StartNode.Equals(previousEndNode);
                var (startNode, endNode) = isReversed ? (pipe.EndNode, pipe.StartNode) : (pipe.StartNode, pipe.EndNode);
                // Only the node where each pipe is entered is recorded, so the list holds one node
                // per pipe and does not repeat the first node at the end.
                orderedNodes.Add(startNode);
                pipeDirections[pipe] = isReversed ? Direction.Reversed : Direction.AsInPipe;

                previousEndNode = endNode;
            }

            return orderedNodes;
        }

        private static (Node StartNode, Node EndNode) GetNextNodes(Pipe pipe, Node node)
        {
            return pipe.StartNode.Equals(node)
                ? (pipe.StartNode, pipe.EndNode)
                : (pipe.EndNode, pipe.StartNode);
        }

        /// <summary>
        /// Holt die einzelnen Rohrabschnitte, die die <see cref="Loop"/> bilden.
        /// </summary>    
        public Pipe[] Pipes { get; }

        /// <summary>
        /// Holt die Knoten der <see cref="Loop"/> in Umlaufrichtung.
        /// </summary>
        public IEnumerable<Node> OrderedNodes { get; }

        /// <summary>
        /// Bestimmt, ob die angegebenen Pipes sich selbst schneiden.
        /// </summary>
        /// <param name="pipes">Die rundende Reihe der Pipes, die die <see cref="Loop"/> bilden.</param>
        /// <returns><c>true</c>, wenn eine Selbstschneidung vorliegt, andernfalls <c>false</c> (gültige <see cref="Loop"/>).</returns>
        private static bool AreSelfIntersecting(Pipe[] pipes)
        {
            // A connected closed ring of n pipes that passes each node once has exactly n distinct
            // nodes, so fewer distinct nodes than pipes means some node is passed twice. Example:
            // a triangle has 3 pipes and 3 nodes and passes, while two triangles sharing one
            // corner give 6 pipes but only 5 nodes and are rejected. The count relies on Node
            // equality and hash codes.
            var ioNodes = pipes.Select(p => p.EndNode).Union(pipes.Select(p => p.StartNode));
            return ioNodes.Distinct().Count() < pipes.Length;
        }

        /// <summary>
        /// Bestimmt, ob die Pipes der rundenden Folge direkt miteinander verbunden sind, so dass eine zusammenhängende Schleife gebildet wird.
        /// </summary>
        /// <param name="pipes">Zu testenden Leitungsabschnitten.</param>
        /// <returns><c>true</c>, wenn eine zusammenhängende <see cref="Loop"/> besteht, andernfalls <c>false</c>.</returns>
        private static bool AreConnected(Pipe[] pipes)
        {
            // Each pipe must share a node with its successor in the array, in either orientation,
            // since directions are not yet considered here.
            for (int i = 1; i < pipes.Length; i++)
            {
                Pipe p0 = pipes[i - 1];
                Pipe p1 = pipes[i];

                if (!AreConnected(p0, p1))
                    return false;
            }

            // The closing check between the last and the first pipe turns an open chain into a
            // ring.
            return AreConnected(pipes[0], pipes[pipes.Length - 1]);
        }

        /// <summary>
        /// Bestimmt, ob die beiden Pipes direkt über ihren Anfangs- oder Endknoten miteinander verbunden sind.
        /// </summary>
        /// <param name="pipe0">Ein zu testender Leitungsabschnitt.</param>
        /// <param name="pipe1">Ein zu testender Leitungsabschnitt.</param>
        /// <returns><c>true</c>, wenn die Leitungsabschnitte sich berühren, sonst <c>false</c>.</returns>
        private static bool AreConnected(Pipe pipe0, Pipe pipe1)
        {
            // Two pipes count as connected when either endpoint of pipe0 equals either endpoint of
            // pipe1.
            if (AreConnected(pipe0.StartNode, pipe1))
                return true;
            else if (AreConnected(pipe0.EndNode, pipe1))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Bestimmt, ob der angegebene Knoten per Anfangs- oder Endknoten direkt mit der <see cref="Pipe"/> verbunden ist.
        /// </summary>
        /// <param name="node">Ein Knoten zum testen der Verbundenheit zur <see cref="Pipe"/>.</param>
        /// <param name="pipe">Eine Leitung zum testen auf Verbundenheit mit dem <see cref="Node"/>.</param>
        /// <returns><c>true</c>, wenn der Knoten mit der Leitung verbunden ist, andernfalls <c>false</c>.</returns>
        private static bool AreConnected(Node node, Pipe pipe)
        {
            if (pipe.StartNode.Equals(node))
                return true;
            else if (pipe.EndNode.Equals(node))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Erfragt die angenommene Strömungsrichtung des übergebenen Leitungsabschnitts. 
        /// </summary>
        /// <param name="pipe">Leitungsabschnitt dessen Strömungsrichtung erfragt werden soll.</param>
        /// <returns>Die Strömungsrichtung des angeschlossenen Leitungsabschnitts.</returns>
        public Direction GetDirection(Pipe pipe)
        {
            // Throws KeyNotFoundException for a pipe that is not part of this ring, because
            // _direction holds exactly the ring's pipes.
            return _direction[pipe];
        }

        /// <summary>
        /// Erfragt den gerichteten <see cref="Volumenstrom"/> des Leitungsabschnitts.
        /// </summary>
        /// <param name="pipe">Leitungsabschnitt dessen gerichteter <see cref="Volumenstrom"/> erfragt werden soll.</param>
        /// <returns>Der gerichtete <see cref="Volumenstrom" /> des Leitungsabschnitts.</returns>
        public Volumenstrom GetGerichteterVolumenstrom(Pipe pipe)
        {
            // The factor of +1 or -1 signs the pipe's own flow relative to the ring's walk
            // direction, so the values of all pipes can be summed around the ring. Example: a flow
            // of 2 in a Reversed pipe counts as -2.
            double faktor = GetDirection(pipe) == Direction.AsInPipe ? 1 : -1;
            return pipe.Volumenstrom * faktor;
        }

        /// <summary>
        /// Erfragt den gerichteten <see cref="DruckVerlust"/> des Leitungsabschnitts.
        /// </summary>
        /// <param name="pipe">Leitungsabschnitt dessen gerichteter <see cref="DruckVerlust"/> erfragt werden soll.</param>
        /// <returns>Der gerichtete <see cref="DruckVerlust" /> des Leitungsabschnitts.</returns>
        public DruckVerlust GetGerichteterDruckverlust(Pipe pipe)
        {
            // This applies the same sign rule as the signed flow, here to the pipe's pressure
            // loss.
            double faktor = GetDirection(pipe) == Direction.AsInPipe ? 1 : -1;
            return pipe.Druckverlust * faktor;
        }

        /// <summary>
        /// Erfragt den Startknoten des übergebenen <see cref="Pipe"/>-Abschnitts in Strömungsrichtung.
        /// </summary>
        /// <param name="pipe">Ein Leitungsabschnitt, dessen Startknoten unter Berücksichtigung der Strömungsrichtung erfragt werden soll.</param>
        /// <returns>Der für die Strömungsrichtung gültige Anfangsknoten des übergebenen <see cref="Pipe"/>-Abschnitts.</returns>
        public Node GetStartNode(Pipe pipe) => GetDirection(pipe) == Direction.AsInPipe
            ? pipe.StartNode
            : pipe.EndNode;

        /// <summary>
        /// Erfragt den Endknoten des übergebenen <see cref="Pipe"/>-Abschnitts in Strömungsrichtung.
        /// </summary>
        /// <param name="pipe">Ein Leitungsabschnitt, dessen Endknoten unter Berücksichtigung der Strömungsrichtung erfragt werden soll.</param>
        /// <returns>Der für die Strömungsrichtung gültige Endknoten des übergebenen <see cref="Pipe"/>-Abschnitts.</returns>
        public Node GetEndNode(Pipe pipe) => GetDirection(pipe) == Direction.Reversed
            ? pipe.StartNode
            : pipe.EndNode;

        /// <summary>
        /// Erfragt die Textdarstellung der <see cref="Loop"/>.
        /// </summary>
        /// <returns>Die Textdarstellung der <see cref="Loop"/>.</returns>
        public override string ToString() => Description ?? Id;

        /// <summary>
        /// Erzeugt eine neue Rohrschleife ausgehend von dieser Rohrschleife bzw. der im Aufruf angegebenen Schleife. Die neue <see cref="Loop"/> umfasst alle Teile der gegebenen <see cref="Loop"/> aber nur Teile der gegeben <see cref="Loop" /> (Vereinigung).
        /// </summary>
        /// <param name="otherLoop">Andere <see cref="Loop"/>, die mit der <see cref="Loop"/> vereinigt werden soll.</param>
        /// <returns>Die neue erzeugte <see cref="Loop"/>.</returns>
        public Loop UseAlternativeFlow(Loop otherLoop)
        {
            // calculate shared part
            var intersectingPipes = Pipes.Intersect(otherLoop.Pipes);
            // First throws InvalidOperationException when the two rings share no pipe, so only
            // neighbouring rings can be merged. The shared pipes keep the order they have in this
            // ring's Pipes, which GetFirstAndLastNode depends on.
            var firstIntersectingPipe = intersectingPipes.First();
            // This compares the start node in walk direction of one shared pipe in both rings;
            // equal start nodes mean both rings walk the shared stretch the same way.
            bool isSameDirection = GetStartNode(firstIntersectingPipe) == otherLoop.GetStartNode(firstIntersectingPipe);
            // These are the endpoints of the shared stretch in this ring's walk direction, so the
            // stretch runs from middleNode0 to middleNode1.
            var (middleNode0, middleNode1) = GetFirstAndLastNode(intersectingPipes.ToArray());

            IEnumerable<Pipe> middlePipes;
            // The other ring's remainder must lead from middleNode0 to middleNode1. If that ring
            // walks the shared stretch the same way, its remainder runs from middleNode1 to
            // middleNode0, and its pipe order is reversed; otherwise its remainder already runs
            // from middleNode0 to middleNode1.
            middlePipes = isSameDirection
                ? otherLoop.GetPipes(middleNode1, middleNode0).Reverse()
                : otherLoop.GetPipes(middleNode0, middleNode1);

            // rebuild rest
            var startPipes = GetPipes(middleNode1, middleNode0);
            // This ring's remainder runs from middleNode1 around to middleNode0, so appending the
            // other remainder closes the ring without any shared pipe. Example: two squares
            // sharing one pipe give a six-pipe outer ring. A null Description on either side
            // becomes an empty part of the joined description.
            var pipes = startPipes.Concat(middlePipes);

            // create final loop
            var newLoop = new Loop(pipes) { Description = Description + "^" + otherLoop.Description };

            // The returned ring derives its directions anew from the spliced order, so a pipe's
            // direction there can differ from its direction in either source ring.
            return newLoop;
        }

        /// <summary>
        /// Erfragt die erste und letze Node eines zusammenhängenden Weges aus Pipes.
        /// </summary>
        /// <param name="pipes">Die Pipes.</param>
        /// <returns>Die erste und letzte Node in einem <see cref="Tuple"/>.</returns>
        public Tuple<Node, Node> GetFirstAndLastNode(Pipe[] pipes)
        {
            // Directions are read from this ring, so every pipe passed in must belong to it, or
            // GetDirection throws. The result runs from firstNode to lastNode in this ring's walk
            // direction.
            var firstNode = GetStartNode(pipes.First());
            var lastNode = GetEndNode(pipes.First());

            // This walks forward while each pipe touches the current end node and stops at the
            // first gap, so lastNode is the end of the first contiguous run in the array.
            for (int i = 1; i < pipes.Length; i++)
            {
                Pipe p0 = pipes[i - 1];
                Pipe p1 = pipes[i];

                if (!AreConnected(lastNode, p1))
                {
                    break;
                }

                lastNode = GetEndNode(p1);
            }

            if (pipes.Length > 1)
            {
                // When the first and last pipes touch, the stretch may wrap across the end of this
                // ring's array, so the start is searched backwards from the last pipe. Example:
                // ring P0 to P4 sharing P0, P1 and P4 yields [P0, P1, P4]. The forward walk stops
                // before P4 with lastNode at the end of P1, and the backward walk leaves firstNode
                // at the start of P4, so the stretch is P4, P0, P1. For [P1, P2] the backward walk
                // ends at the start of P1, as before.
                if (AreConnected(pipes.First(), pipes.Last()))
                {
                    firstNode = GetStartNode(pipes.Last());
                    for (int i = pipes.Length - 1; i > 0; i--)
                    {
                        Pipe p0 = pipes[i - 1];
                        Pipe p1 = pipes[i];

                        // The backward walk stops at the first pipe that does not touch the
                        // current start node.
                        if (!AreConnected(firstNode, p0))
                        {
                            break;
                        }

                        firstNode = GetStartNode(p0);
                    }
                }
            }

            return Tuple.Create(firstNode, lastNode);
        }

        /// <summary>
        /// Erfragt eine Folge von Pipes in Rundungsrichtung zwischen Anfangs- und Endknoten.
        /// </summary>
        /// <param name="node1">knoten der Start.</param>
        /// <param name="node2">Knoten der Ende.</param>
        /// <returns>Folge inklusive Start- und Endnode.</returns>
        public Pipe[] GetPipes(Node node1, Node node2)
        {
            // Single throws InvalidOperationException unless exactly one pipe begins at node1 and
            // exactly one ends at node2 in walk direction. In a valid ring each node is the start
            // of one pipe and the end of one pipe.
            var firstPipe = Pipes.Single(pipe => node1 == GetStartNode(pipe));
            var lastPipe = Pipes.Single(pipe => node2 == GetEndNode(pipe));
            int firstPipeIndex = -1;
            int lastPipeIndex = -1;
            // The indices are located by comparing node Ids, so a node is found by Id even when it
            // is a different instance from the one stored in the pipe.
            for (int i = 0; i < Pipes.Length; i++)
            {
                if (node1.Id == GetStartNode(Pipes[i]).Id)
                {
                    firstPipeIndex = i;
                }

                if (node2.Id == GetEndNode(Pipes[i]).Id)
                {
                    lastPipeIndex = i;
                }
            }

            if (firstPipeIndex == -1)
                throw new HardyCrossException("node not found");

            if (lastPipeIndex == -1)
                throw new HardyCrossException("node not found");

            // When the end pipe lies before the start pipe, the range wraps past the end of the
            // array. The end index is shifted by the array length and read from the array joined
            // to itself. Example: with 5 pipes, start index 3 and end index 1 become 3 and 6,
            // giving pipes 3, 4, 0, 1.
            if (lastPipeIndex < firstPipeIndex)
                lastPipeIndex += Pipes.Length;

            var pipes = Pipes.Concat(Pipes);
            // The range includes both the start and the end pipe. When node1 equals node2, the end
            // pipe lies just before the start pipe, so the whole ring is returned, beginning with
            // the pipe that leaves node1.
            return pipes.Skip(firstPipeIndex).Take(lastPipeIndex - firstPipeIndex + 1).ToArray();
        }
    }
}
