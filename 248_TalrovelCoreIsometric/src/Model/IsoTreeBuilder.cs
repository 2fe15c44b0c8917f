/*
 * Indexes every drawing component under each of its connection positions, then grows an IsoTree
 * outward from a start component along positions that components share. BuildTree calls
 * GetSubTrees at the start component's connection points. GetSubTrees looks up the components at
 * that point and removes the current one from the list, and GetSubTreesOfComponent continues from
 * each neighbour's other connections. Each visited component is removed from the lists in _dict as
 * the walk goes on, and those lists stay changed, so a later BuildTree on the same instance sees
 * only what earlier calls left. Nodes come from IsoTreeNodeFactory, which attaches the calculated
 * hydraulic component.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Api.Upw;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Isometric.Model
{
    public class IsoTreeBuilder
    {
        private readonly CalculationResult _calculationResult;
        /// <summary>
        /// Key is the rounded position string. The value lists every component with a connection at
        /// that point, once per such connection, so a component with two connections at the same
        /// point appears twice.
        /// </summary>
        private readonly Dictionary<string, List<UpwComponent>> _dict;
        private readonly IsoTreeNodeFactory _nodeFactory;

        public IsoTreeBuilder(IEnumerable<UpwComponent> components, CalculationResult calculationResult)
        {
            _calculationResult = calculationResult;

            _dict = new Dictionary<string, List<UpwComponent>>();

            foreach (var component in components)
            {
                foreach (var c in component.Connections)
                {
                    string posAsString = GetPositionAsString(ToVec3d(c.Position));
                    if (!_dict.TryGetValue(posAsString, out var connectionComponents))
                    {
                        connectionComponents = new List<UpwComponent>();
                        _dict.Add(posAsString, connectionComponents);
                    }

                    connectionComponents.Add(component);
                }
            }

            _nodeFactory = new IsoTreeNodeFactory(calculationResult);
        }

        /// <summary>
        /// Rounds each coordinate to three decimals, so nearby points share a key: 1.0001 and
        /// 1.0004 both give 1.000, while 1.0004 and 1.0006 give 1.000 and 1.001 and do not match.
        /// AreEqual compares points through this same string.
        /// </summary>
        private static string GetPositionAsString(Vec3d p) => $"({p.X:0.000}; {p.Y:0.000}; {p.Z:0.000})";

        public IsoTree BuildTree(UpwComponent startComponent, bool insertÜbergangRw)
        {
            // The descent starts at the last connection. When the first connection lies elsewhere,
            // the neighbours there are gathered too, and both sets go under one line node for the
            // start component.
            var startPosition = ToVec3d(startComponent.Connections.Last().Position);
            var topPosition = ToVec3d(startComponent.Connections.First().Position);

            var node = _nodeFactory.CreateStartBauteilNode(startComponent, startComponent.Id);
            var subTrees = GetSubTrees(startComponent, startPosition).ToArray();

            // Falls es ein Fortfalrohr war
            if (!AreEqual(startPosition, topPosition))
            {
                var subTrees2 = GetSubTrees(startComponent, topPosition).ToArray();
                subTrees = subTrees.Union(subTrees2).ToArray();

                var calculatedComponent = _calculationResult.Components.FirstOrDefault(c => c.BauteilHandle.Value == startComponent.Id);
                subTrees = new[] { new IsoTree(new IsoTreeNodeLine(new Core.BauteilLibrary.Model.ComponentId("PIPESEGMENT"), calculatedComponent?.BauteilId ?? "<unknown>", calculatedComponent, new Vec3d(5, 1, 0)), subTrees) };
            }

            if (insertÜbergangRw)
            {
                var soll = GetSollVolumenstromInLitersPerSecond(startComponent);
                var nennweite = GetNennweite(node);
                // Added as a leaf with a fresh Guid id and no calculated component, carrying the
                // required flow and the nominal diameter text.
                subTrees = subTrees.Union(new[] { new IsoTree(new IsoTreeNodeÜbergangRw(new Core.BauteilLibrary.Model.ComponentId(Guid.NewGuid().ToString()), "ÜBERGANG_RW__NOT_IN_CAD_DRAWING", null, soll, nennweite), Array.Empty<IsoTree>()) }).ToArray();
            }

            var startTree = new IsoTree(node, subTrees);


            return startTree;
        }

        private string GetNennweite(IsoTreeNodeStartbauteil node)
        {
            // The start node's transition diameter wins. Otherwise the highest-numbered
            // Schmutzwasser or Mischwasser section gives the diameter, for example "DN 100", and
            // an empty string is returned when there is no such section.
            if (node.ÜbergangsNennweite.HasValue)
            {
                return $"DN {node.ÜbergangsNennweite.Value}";
            }

            var lastSection = _calculationResult.Sections
                .Where(s => s.Medium == Medium.SW || s.Medium == Medium.AMW)
                .OrderBy(ts => ts.Teilstreckennummer)
                .LastOrDefault();

            if (lastSection != default)
            {
                return $"DN {lastSection.Nennweite}";
            }

            return "";
        }

        private double GetSollVolumenstromInLitersPerSecond(UpwComponent startComponent)
        {
            // First() throws InvalidOperationException when no section has medium RW (181 has no
            // clean-air medium). A matching section that is not a PressureDrainageSection gives 0.
            var section = _calculationResult.Sections
                .Where(s => s.Medium == Medium.RW)
                .OrderBy(x => x.Teilstreckennummer)
                .First();

            return (section as PressureDrainageSection)?.SollAbfluss ?? 0;
        }

        private static Vec3d ToVec3d(UpwPosition p) => new Vec3d(p.X, p.Y, p.Z);

        private IsoTree[] GetSubTrees(UpwComponent component, Vec3d startPosition)
        {
            var positionAsString = GetPositionAsString(startPosition);

            // The indexer throws KeyNotFoundException for a position that was never indexed. Every
            // connection position of the components passed to the constructor has a key.
            var componentsWithConnection = _dict[positionAsString];

            // Removing the current component stops its neighbours from leading back into it. This
            // happens before the rainwater check, so the component is removed even where the
            // branch stops.
            componentsWithConnection.RemoveAll(x => x.Id.Equals(component.Id));

            // The first of the component's own connections at the shared point. Its position
            // becomes the start position of every neighbour node.
            var connectionAtPos = component.Connections.FirstOrDefault(c => AreEqual(ToVec3d(c.Position), startPosition));

            // The branch ends when no other component shares the point, or when the current
            // component carries rain water (254 has no medium for rain-water ventilation).
            if (!componentsWithConnection.Any() || component.Medium == UpwMedium.RW)
            {
                return Array.Empty<IsoTree>();
            }

            return componentsWithConnection.SelectMany(upwComponent => GetSubTreesOfComponent(startPosition, upwComponent, connectionAtPos)).ToArray();
        }

        private IEnumerable<IsoTree> GetSubTreesOfComponent(Vec3d startPosition, UpwComponent upwComponent, UpwConnection connectionAtPos)
        {
            List<IsoTree> result = new List<IsoTree>();

            foreach (var uc in upwComponent.Connections)
            {
                var connectionPosition = ToVec3d(uc.Position);

                // A component with one connection becomes a leaf. Otherwise each of its
                // connections away from the shared point gives a separate subtree, so a three-way
                // fitting reached at one end produces two sibling trees, each with its own node
                // for the fitting.
                if (upwComponent.Connections.Count() == 1 ||
                    !AreEqual(connectionPosition, startPosition)) // Verbinde nicht mit einem selbst
                {
                    result.Add(new IsoTree(CreateNode(upwComponent, ToVec3d(connectionAtPos.Position)),
                        upwComponent.Connections.Count() == 1 ? Array.Empty<IsoTree>() : GetSubTrees(upwComponent, connectionPosition)));
                }
            }

            return result;
        }

        private static bool AreEqual(Vec3d a, Vec3d b) => GetPositionAsString(a).Equals(GetPositionAsString(b));

        private IsoTreeNode CreateNode(UpwComponent c, Vec3d startPosition) => _nodeFactory.CreateNode(c, startPosition);
    }
}
