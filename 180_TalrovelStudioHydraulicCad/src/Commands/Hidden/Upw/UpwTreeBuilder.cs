/*
 * Builds a component tree by walking from a start component through the connection points that
 * components share. The constructor indexes each component under the rounded text of each of its
 * connection points. BuildTree recurses from point to point and removes visited components from
 * those shared lists, so the builder's state changes with every build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.Upw
{
    public class UpwTreeBuilder
    {
        private readonly Dictionary<string, List<UpwComponent>> _dict;

        public UpwTreeBuilder(IEnumerable<UpwComponent> components)
        {
            _dict = new Dictionary<string, List<UpwComponent>>();

            foreach (var component in components)
            {
                foreach (var connection in component.Connections)
                {
                    var positionAsString = GetPositionAsString(connection.Position);

                    if (!_dict.TryGetValue(positionAsString, out var list))
                    {
                        list = new List<UpwComponent>();
                        _dict.Add(positionAsString, list);
                    }

                    list.Add(component);

                }

            }
        }

        /// <summary>
        /// Rounding to three decimals makes nearby points a single key: 1.0004 and 1.0001 both give
        /// 1.000.
        /// </summary>
        private static string GetPositionAsString(UpwPosition p) => $"({p.X:0.000}; {p.Y:0.000}; {p.Z:0.000})";



        public UpwTree BuildTree(UpwComponent startComponent)
        {
            var startPosition = startComponent.Connections.First().Position;
            // Single throws unless the start component has exactly one connection.
            var startPositionAsString = GetPositionAsString(startComponent.Connections.Single().Position);

            var tree = new UpwTree(startComponent, startPosition, GetSubTrees(startComponent, startPositionAsString));

            tree.ToString();

            return tree;
        }

        private UpwTree[] GetSubTrees(UpwComponent component, string pos)
        {
            var list = _dict[pos];

            // Wir müssen uns selber entfernen
            list.RemoveAll(x => x.Id.Equals(component.Id));

            UpwConnection connectionAtPos = component.Connections.FirstOrDefault(c => GetPositionAsString(c.Position).Equals(pos));

            if(!list.Any())
                return Array.Empty<UpwTree>();

            // Each neighbour at this point yields one subtree per connection located elsewhere, so
            // a tee reached at one end yields two entries. A neighbour with a single connection
            // becomes one leaf. Every entry records this point as its start position.
            return list.SelectMany(c => c.Connections.Select(connection => GetPositionAsString(connection.Position))
                    .Where(positionAsString => c.Connections.Count() == 1 || !positionAsString.Equals(pos))
                    .Select(posAsString => new UpwTree(c, connectionAtPos.Position, c.Connections.Count() == 1 ? Array.Empty<UpwTree>() : GetSubTrees(c, posAsString))))
                .ToArray();
        }
    }
}
