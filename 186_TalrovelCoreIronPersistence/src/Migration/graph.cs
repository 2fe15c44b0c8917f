/*
 * Finds a route with the fewest edges in a directed graph that is given only as an edge list,
 * using Dijkstra's method with every edge weighing one. Vertices are derived from the edges on
 * each read, so a value found in no edge is not part of the graph. Each vertex starts with the
 * largest int as its distance and itself as its predecessor. BuildPath follows predecessors back
 * from the target until it reaches a vertex that is its own predecessor, which is the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.IronPersistence.Migration
{
    public class Graph<T> where T : IEquatable<T>
    {
        private readonly Tuple<T, T>[] _edges;

        public Graph(IEnumerable<Tuple<T, T>> edges)
        {
            _edges = edges.ToArray();
        }

        public Path<T> TryFindShortestPath(T source, T target)
        {
            // A source equal to the target gives a one-vertex path, even when it appears in no
            // edge.
            if (source.Equals(target))
            {
                return new Path<T>(source);
            }

            // The source is left out because its distance is settled at zero; if no other vertex
            // exists, there is nothing to reach.
            var verticesToCheck = new HashSet<T>(Vertices.Except(new[] { source }));
            if (!verticesToCheck.Any())
            {
                return null;
            }

            var vertexDataDictionary = Vertices.ToDictionary(v => v, v => new VertexData { Predecessor = v });
            if (!vertexDataDictionary.ContainsKey(source))
            {
                return null;
            }
            vertexDataDictionary[source].Distance = 0;

            var current = source;
            while (true)
            {
                if (current.Equals(target))
                {
                    return BuildPath(target, vertexDataDictionary);
                }

                if (verticesToCheck.Count <= 0)
                {
                    break;
                }

                // Only unsettled successors are relaxed. With edges A to B and B to C, searching
                // from A to C: B gets distance 1 via A, B is settled next, C gets 2 via B, and the
                // path comes back as A, B, C.
                var successorsToCheck = GetSuccessors(current).Intersect(verticesToCheck);
                foreach (T successor in successorsToCheck)
                {
                    VertexData successorData = vertexDataDictionary[successor];
                    var tentativeDistance = vertexDataDictionary[current].Distance + 1;
                    if (tentativeDistance < successorData.Distance)
                    {
                        successorData.Distance = tentativeDistance;
                        successorData.Predecessor = current;
                    }
                }

                current = verticesToCheck.OrderBy(v => vertexDataDictionary[v].Distance).First();
                // If the nearest unsettled vertex still has the largest int as its distance, none
                // of the remaining vertices is reachable and the search returns null.
                if (vertexDataDictionary[current].Distance == Int32.MaxValue)
                {
                    break;
                }

                verticesToCheck.Remove(current);
            }
            return null;
        }

        private Path<T> BuildPath(T target, Dictionary<T, VertexData> vertexDataDictionary)
        {
            var result = new List<T> { target };
            T current = target;
            while (!vertexDataDictionary[current].Predecessor.Equals(current))
            {
                result.Add(vertexDataDictionary[current].Predecessor);
                current = vertexDataDictionary[current].Predecessor;
            }
            result.Reverse();
            return new Path<T>(result);
        }

        public IEnumerable<T> Vertices => _edges.SelectMany(e => new[] { e.Item1, e.Item2 }).Distinct();

        private class VertexData
        {
            public VertexData()
            {
                Distance = Int32.MaxValue;
            }
            public int Distance { get; set; }
            public T Predecessor { get; set; }
        }

        private IEnumerable<T> GetSuccessors(T source)
        {
            return _edges.Where(edge => edge.Item1.Equals(source)).Select(y => y.Item2);
        }
    }
}
