/*
 * Builds an isometric CAD block for one wastewater system from a drawing and its hydraulic
 * calculation result. TryCreateBlock converts the drawing to a UPW document, records which pipe
 * segments are level or plumb, converts the document to the iso view, picks a start component and
 * builds a tree from it. The injected solver then picks a length for each line of the tree,
 * scoring every candidate layout through Solve and Weighting. The chosen scaled tree becomes a
 * block with iso components, section number labels, DN/length texts and dimension-change arrows.
 * Positions are found by adding each node's Delta to the position of its parent, starting from the
 * root at zero.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components;
using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Api.Hydraulic.Utility;
using Talrovel.Api.Upw;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Isometric.CadBlockGeneration;
using Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents;
using Talrovel.Core.Isometric.ExtensionMethods;
using Talrovel.Core.Isometric.Model;
using Talrovel.Core.Upw.CadApi;
using Teigha.Geometry;
using CadHandle = Talrovel.Api.Hydraulic.Cad.CadHandle;

namespace Talrovel.Core.Isometric
{
    public class Isometric
    {
        /// <summary>
        /// Classifies a pipe segment from the coordinates of the document before the iso
        /// conversion; GetMinimalLength uses it to pick the lower length limit.
        /// </summary>
        public enum Orientation
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Used only by OptimizeTree to choose the scaling factors.
        /// </summary>
        private readonly ISolver _solver;

        /// <summary>
        /// Passed while scoring candidate layouts in Solve, so that no dimension-change arrows are
        /// produced there.
        /// </summary>
        private IReadOnlyDictionary<SectionId, DimensionChange> EmptyDimensionChangesDictionary { get; } =
            new ReadOnlyDictionary<SectionId, DimensionChange>(new Dictionary<SectionId, DimensionChange>());

        public Isometric(ISolver solver)
        {
            _solver = solver;
        }

        /// <summary>
        /// Returns null when no start component is found or when the solver returns no result.
        /// Orientations are taken from the unconverted document and keyed by component Id, and
        /// GetChoices later looks them up by the line's CadHandle.
        /// </summary>
        public CadBlock TryCreateBlock(IDrawing drawing, IsoParameters isoParameters, CalculationResult calculationResult)
        {
            var document = Drawing2UpwDocumentConverter.ToUpwDocument(drawing, GewerkId.AW);
            var orientations = GetOrientations(document);

            var isoDocument = UpwIsoConverter.ConvertToIso(document, isoParameters.ViewingDirection);

            var startComponent = GetStartComponent(isoDocument,
                isoParameters.AbwasserSystemNummer,
                calculationResult);
            
            if (startComponent == null)
            {
                return null;
            }

            var tree = GetTree(isoDocument, calculationResult, startComponent, isoParameters);
            var startOffset = GetStartOffset(startComponent);

            var optimizedScaledTree = OptimizeTree(calculationResult, tree, startOffset, isoParameters, orientations);

            return optimizedScaledTree == null 
                ? null 
                : CreateBlockFromTree(optimizedScaledTree, drawing, calculationResult, startOffset);
        }

        /// <summary>
        /// Only pipe segments that have at least two connections and are level or plumb get an
        /// entry; sloped segments are absent and count as having no orientation. A duplicate Id
        /// would make Add throw.
        /// </summary>
        private static IDictionary<string, Orientation> GetOrientations(UpwDocument document)
        {
            var dictionary = new Dictionary<string, Orientation>();

            foreach (var component in document.Components)
            {
                if (IsPipeSegment(component))
                {
                    if (IsHorizontal(component))
                    {
                        dictionary.Add(component.Id, Orientation.Horizontal);
                    }
                    else if (IsVertical(component))
                    {
                        dictionary.Add(component.Id, Orientation.Vertical);
                    }
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Level means the first two connections differ in Z by less than 0.001; later connections
        /// are ignored.
        /// </summary>
        private static bool IsHorizontal(UpwComponent component)
        {
            if (component.Connections.Length < 2)
            {
                return false;
            }

            return AreClose(component.Connections[0].Position.Z, component.Connections[1].Position.Z);
        }

        /// <summary>
        /// Plumb means X and Y both match within tolerance. A segment whose ends also share Z
        /// already counts as horizontal, because GetOrientations tests that first.
        /// </summary>
        private static bool IsVertical(UpwComponent component)
        {
            if (component.Connections.Length < 2)
            {
                return false;
            }

            var conn1 = component.Connections[0].Position;
            var conn2 = component.Connections[1].Position;
            return AreClose(conn1.X, conn2.X) && AreClose(conn1.Y, conn2.Y);
        }

        private static bool AreClose(double x, double y)
        {
            return Math.Abs(x - y) < 0.001;
        }

        /// <summary>
        /// The iso components are built from the tree rooted at zero and the block is placed at the
        /// origin. Unlike the scoring pass in Solve, the labels here get the real dimension
        /// changes. They are added with a zero shift.
        /// </summary>
        private CadBlock CreateBlockFromTree(IsoTree tree, 
            IDrawing drawing, 
            CalculationResult calculationResult, 
            Vec3d startOffset)
        {
            var isoObjects = ConvertToIsoObjects(calculationResult, tree, Vec3d.Zero)
                .ToArray();

            var block = IsometricCadBlockCreationService.CreateCadBlock(drawing,
                isoObjects,
                new UpwPosition(0, 0, 0));

            var dimensionChanges = new DimensionChangeFinder(calculationResult).GetDimensionChanges();

            var isoObjectsForSections = GetIsoObjectsForSections(calculationResult, tree, startOffset, dimensionChanges);

            var deltaP = new Vector3d(0, 0, 0);

            foreach (var isoObject in isoObjectsForSections)
            {
                isoObject.AddToIsometricCadBlock(block, drawing, deltaP);
            }
            
            return block;
        }

        /// <summary>
        /// Lines that are the second-to-last node of a walk get a restricted choice of lengths.
        /// Every line node gets one Choice keyed by its CadHandle, so a duplicate handle would make
        /// ToDictionary throw. The solver scores a candidate set of factors with the weight that
        /// Solve returns for it.
        /// </summary>
        private IsoTree OptimizeTree(CalculationResult calculationResult,
            IsoTree tree,
            Vec3d startOffset,
            IsoParameters isoParameters,
            IDictionary<string, Orientation> orientations)
        {
            var items = IsoWalk.GetWalks(tree)
                .Select(w => w.TryGetSecondButLast())
                .Where(x => x != null);

            // This query is not materialized, so it is enumerated again for each Contains check in
            // GetChoices.
            var immutablesCadHandles = items.Select(i => i.Node.CadHandle);

            var scalingFactorsChoice = new ScalingFactorsChoice(
                tree.GetComponents(startOffset)
                    .OfType<IsoTreeNodeLine>()
                    .ToDictionary(s => s.CadHandle,
                        s => GetChoices(immutablesCadHandles, s, isoParameters, orientations)));

            var solveResult = _solver.Solve(scalingFactorsChoice,
                sf => Solve(tree, calculationResult, sf).Weight);

            return solveResult == null ? null : tree.Scaled(solveResult);
        }

        /// <summary>
        /// The restricted check comes first, so a short line at the second-to-last position still
        /// gets {0.75, 0.5}. A line shorter than 0.3 gets only 0.075. Otherwise the candidates are
        /// the minimal length plus the standard values at or above it, in descending order.
        /// Example: a minimal length of 2.5 gives {10, 7.5, 5, 4, 3, 2.5}, and a minimal length
        /// above 10 leaves only itself.
        /// </summary>
        private static Choice GetChoices(IEnumerable<string> immutablesCadHandles, 
            IsoTreeNodeLine line, 
            IsoParameters isoParameters,
            IDictionary<string, Orientation> orientations)
        {
            if (immutablesCadHandles.Contains(line.CadHandle))
            {
                return new Choice(new[] { 0.75, 0.5 });
            }

            var length = line.Delta.Length;

            if (length < 0.3)
            {
                return new Choice(new[] { 0.075 });
            }

            Orientation? orientation = orientations.TryGetValue(line.CadHandle, out var foundOrientation)
                ? foundOrientation
                : (Orientation?)null;

            var minimalLength = GetMinimalLength(isoParameters, length, orientation);

            return new Choice(new[] { minimalLength, 10.0, 7.5, 5.0, 4.0, 3.0, 2.0, 1.5, 1.0, 0.75, 0.5 }
                .Where(l => l >= minimalLength)
                .OrderByDescending(x => x)
                .Distinct()
                .ToArray());
        }

        /// <summary>
        /// Example: a horizontal line of 1.2 gets the 150 cm limit. A vertical line of 1.2 falls
        /// through to the length &lt; 3 case and gets the 300 cm limit. A horizontal line of 2.0
        /// also falls through to the 300 cm limit. A line without orientation and a length of 4
        /// gets the over-300 limit.
        /// </summary>
        private static double GetMinimalLength(IsoParameters isoParameters, double length, Orientation? orientation)
        {
            var sectionLengths = isoParameters.SectionLengths;

            if (orientation == Orientation.Horizontal)
            {
                if (length < 0.7)
                {
                    return sectionLengths.MaximumLengthHorizontalSectionUpTo70Centimeters;
                }

                if (length < 1.5)
                {
                    return sectionLengths.MaximumLengthHorizontalSectionUpTo150Centimeters;
                }
            }

            if (orientation == Orientation.Vertical)
            {
                if (length < 1.0)
                {
                    return sectionLengths.MaximumLengthVerticalSectionUpTo100Centimeters;
                }
            }

            if (length < 3)
            {
                return sectionLengths.MaximumLengthSectionUpTo300Centimeters;
            }

            return sectionLengths.MaximumLengthSectionOver300Centimeters;
        }

        /// <summary>
        /// Scores one candidate: it scales the tree, builds components and section labels at zero
        /// offset without arrows, and adds the two fixed start lines. Union drops equal objects
        /// before Weighting.Weigh sees them.
        /// </summary>
        private Solution Solve(IsoTree tree, CalculationResult calculationResult, ScalingFactors scalingFactors)
        {
            var scaled = tree.Scaled(scalingFactors);

            var isoObjects = ConvertToIsoObjects(calculationResult, scaled, Vec3d.Zero).ToArray();

            var isoObjectsForSections =
                GetIsoObjectsForSections(calculationResult, scaled, Vec3d.Zero, EmptyDimensionChangesDictionary);

            var startIsoComponents = CreateIsoLinesForStartBauteil();

            var weight = Weighting.Weigh(isoObjects.Union(isoObjectsForSections).Union(startIsoComponents));

            return new Solution(scaled, weight);
        }

        private static Vec3d ToVec3d(UpwPosition p)
        {
            return new Vec3d(p.X, p.Y, p.Z);
        }

        /// <summary>
        /// Two diagonal segments from 0.5 to 1.0 in both directions from the origin, where the
        /// start lies. They are included in the weighting so that objects drawn there affect the
        /// score.
        /// </summary>
        private static IEnumerable<IsoLine> CreateIsoLinesForStartBauteil()
        {
            const double upAdd = 0.5;
            const double longer = 1.0;

            var startPoint = ToPoint3d(Vec3d.Zero);

            var line1Start = startPoint + new Vector3d(upAdd, upAdd, 0);
            var line1End = startPoint + new Vector3d(longer, longer, 0);

            var line2Start = startPoint + new Vector3d(-upAdd, -upAdd, 0);
            var line2End = startPoint + new Vector3d(-longer, -longer, 0);

            return new List<IsoLine>
            {
                new IsoLine(line1Start, line1End),
                new IsoLine(line2Start, line2End)
            };
        }

        /// <summary>
        /// Moves the first connection of the start component to the origin. Example: a first
        /// connection at (2, 3, 1) gives the offset (-2, -3, -1). First throws if the component has
        /// no connections.
        /// </summary>
        private static Vec3d GetStartOffset(UpwComponent startComponent)
        {
            var startPosition = startComponent.Connections.First().Position;
            return new Vec3d(-startPosition.X, -startPosition.Y, -startPosition.Z);
        }

        /// <summary>
        /// Lazy iterator, so node positions are computed only once enumeration starts. For each
        /// section, the tree's line nodes whose handles belong to the section are collected, and
        /// sections with no such line yield nothing. Label, arrow and text are placed on the
        /// longest of these lines. The DN comes from the first matching line, which need not be the
        /// longest.
        /// </summary>
        private IEnumerable<IsoBase> GetIsoObjectsForSections(CalculationResult result,
            IsoTree tree, Vec3d startOffset,
            IReadOnlyDictionary<SectionId, DimensionChange> dimensionChangesDictionary)
        {
            var nodePositions = CalculateNodePositions(tree);

            foreach (var section in result.Sections)
            {
                var handles = section.CadHandles.Select(h => h.ToString());
                var nodes = tree.GetComponents(startOffset);

                var lineNodes = GetLineNodes(handles, nodes);

                // Materializes the matches so that Any, FindLongestLine and First do not each run
                // the filter again.
                var arr = lineNodes as IsoTreeNodeLine[] ?? lineNodes.ToArray();

                if (!arr.Any())
                {
                    continue;
                }

                var longestLine = FindLongestLine(arr, nodePositions);

                var center = longestLine.CenterPoint;

                var calculatedComponent = arr.First().CalculatedComponent;

                yield return new IsoCircledLabel(section.Teilstreckennummer.ToString(), center);

                var arrowDirection = TryGetArrowDirection(section, dimensionChangesDictionary);

                // A narrowing section (true) gets an arrow from the end to the start with 0.0 and
                // CenterOnTip off. Any other change gets an arrow from the start to the end with
                // 1.0.
                if (arrowDirection.HasValue)
                {
                    if (arrowDirection.Value)
                    {
                        yield return new IsoDimensionChangedArrow(longestLine.EndPoint, longestLine.StartPoint, 0.0)
                        {
                               CenterOnTip = false,
                        };
                    }
                    else
                    {
                        yield return new IsoDimensionChangedArrow(longestLine.StartPoint, longestLine.EndPoint, 1.0);
                    }
                }

                var start = longestLine.StartPoint;
                var end = longestLine.EndPoint;

                // Compares only X and Y of the drawn line; a tie in size counts as vertical and
                // gets the 90° alignment.
                var isHorizontal = Math.Abs((start - end).X) > Math.Abs((start - end).Y);

                yield return new IsoText(center,
                    new[]
                    {
                        $"DN {calculatedComponent.Nennweite}",
                        $"{section.Rohrlänge:F2}m"
                    },
                    isHorizontal
                        ? IsoTextAlignment.MiddleCenterGrader0
                        : IsoTextAlignment.MiddleCenterGrader90,
                    0.1);
            }
        }

        /// <summary>
        /// Null when the section has no dimension change. True only when NominalWidth1 is larger;
        /// equal widths give false.
        /// </summary>
        private static bool? TryGetArrowDirection(Section section, 
            IReadOnlyDictionary<SectionId, DimensionChange> dimensionChangesDictionary)
        {
            if (dimensionChangesDictionary.TryGetValue(section.Id, out var value))
            {
                if (value.NominalWidth1 > value.NominalWidth2)
                {
                    return true;
                }
                
                return false;
            }

            return null;
        }

        /// <summary>
        /// First throws on an empty set, which GetIsoObjectsForSections prevents by skipping empty
        /// sections. Among equal lengths, the first line in input order wins because
        /// OrderByDescending keeps ties in order.
        /// </summary>
        private CadLine FindLongestLine(IEnumerable<IsoTreeNodeLine> nodes, IDictionary<string, Vec3d> nodePositions)
        {
            return GetLines(nodes, nodePositions).OrderByDescending(l => l.Length).First();
        }

        /// <summary>
        /// A line starts at its node's accumulated position and runs along its Delta. Every handle
        /// must be present in nodePositions, or the indexer throws KeyNotFoundException.
        /// </summary>
        private IEnumerable<CadLine> GetLines(IEnumerable<IsoTreeNodeLine> nodes, IDictionary<string, Vec3d> nodePositions)
        {
            return nodes.Select(c =>
            {
                var lineStart = nodePositions[c.CadHandle];
                var lineEnd = lineStart + c.Delta;

                return new CadLine(ToPoint3d(lineStart), ToPoint3d(lineEnd));
            });
        }

        private static Point3d ToPoint3d(Vec3d p)
        {
            return new Point3d(p.X, p.Y, p.Z);
        }

        /// <summary>
        /// Handles are compared as strings. The handles query is enumerated again for each node
        /// checked.
        /// </summary>
        private static IEnumerable<IsoTreeNodeLine> GetLineNodes(IEnumerable<string> handles, IEnumerable<IsoTreeNode> nodes)
        {
            return nodes.OfType<IsoTreeNodeLine>().Where(c => handles.Contains(c.CadHandle.ToString()));
        }

        /// <summary>
        /// Recursive: each child starts where its parent ends, at the offset plus the parent's
        /// Delta. Union drops duplicate objects.
        /// </summary>
        private static IEnumerable<IsoBase> ConvertToIsoObjects(CalculationResult calculationResult, IsoTree tree, Vec3d vec3d)
        {
            var isoComponents = UpwToIsoComponentsConverter.ConvertToIsoComponents(calculationResult, tree.Node, vec3d);

            return isoComponents.Union(tree.Children.SelectMany(tree1 => ConvertToIsoObjects(calculationResult, tree1, vec3d + tree.Node.Delta)));
        }

        /// <summary>
        /// The block is added to the drawing's blocks before a reference at the origin with scale
        /// 1.0 is inserted. The return value and all out values of TryInsertBlockReference are
        /// discarded.
        /// </summary>
        public void InsertBlock(ICadEditor editor, CadBlock block)
        {
            editor.Drawing.Blocks.Add(block);

            var cadBlockReference = new CadBlockReference(block, Point3d.Origin, 1.0);

            editor.TryInsertBlockReference(string.Empty,
                cadBlockReference,
                out _,
                out _,
                out _);
        }

        /// <summary>
        /// When the flag is set, components with the RW medium are removed before the tree is
        /// built, and the same flag is passed to the builder.
        /// </summary>
        private static IsoTree GetTree(UpwDocument isoDocument, CalculationResult calculationResult, UpwComponent startComponent, IsoParameters isoParameters)
        {
            var components = isoParameters.InsertÜbergangAufRwCadBlock
                ? isoDocument.Components.Where(c => c.Medium != UpwMedium.RW)
                : isoDocument.Components;

            var solver = new IsoTreeBuilder(components, calculationResult);

            return solver.BuildTree(startComponent, isoParameters.InsertÜbergangAufRwCadBlock);
        }

        /// <summary>
        /// Tries candidates in order. First, the Druckentwässerunganfangsübergabepunkt of the
        /// section, if the document has it. Then a Teilfüllungsübergang whose handle ends with the
        /// section Id, or, if that is not in the document, the only CONNECTOR when exactly one
        /// exists. Next, a CONNECTOR at the exact position of a connection of the section's first
        /// pipe segment. Last, the final document component belonging to the section, or null.
        /// First throws when no flowpath has the requested system number.
        /// </summary>
        private static UpwComponent GetStartComponent(UpwDocument doc, int abwassersystemNumber, CalculationResult calculationResult)
        {
            var flowPath = calculationResult.Flowpaths.OfType<WasteWaterFlowpath>()
                .First(flowpath => flowpath.AbwassersystemNummer == abwassersystemNumber);

            var section = GetLastSection(flowPath, calculationResult);

            var extender = new CalculationResultExtender(calculationResult);

            var bauteileOfFirstSection = extender.GetComponents(section).ToArray();

            var dranumspumpenUeberGabePunkt = bauteileOfFirstSection
                .OfType<Druckentwässerunganfangsübergabepunkt>()
                .FirstOrDefault();

            if (dranumspumpenUeberGabePunkt != null)
            {
                var available = doc.Components.FirstOrDefault(c => c.Id == dranumspumpenUeberGabePunkt.BauteilHandle.Value);
                
                if (available != null)
                {
                    return available;
                }
            }

            var teilfüllung1 = bauteileOfFirstSection
                .OfType<Teilfüllungsübergang>()
                .FirstOrDefault(t => t.BauteilHandle.Value.EndsWith(section.Id.Value));

            if (teilfüllung1 != null)
            {
                var available = doc.Components.FirstOrDefault(c => c.Id == teilfüllung1.BauteilHandle.Value);

                if (available != null)
                {
                    return available;
                }

                extender.GetComponents(section);

                var anschlussKnotenCandidates = doc.Components.Where(cc => cc.SymbolId == "CONNECTOR").ToArray();
                var anschlussKnoten = anschlussKnotenCandidates.Length == 1 ? anschlussKnotenCandidates[0] : null;

                if (anschlussKnoten != null)
                {
                    return anschlussKnoten;
                }
            }

            var connectors = doc.Components.Where(cc => cc.SymbolId == "CONNECTOR");

            var pipeSegments = doc.Components.Where(IsPipeSegment);

            var pipeSegmentInSection = pipeSegments.FirstOrDefault(ps => section.CadHandles.Contains(new CadHandle(ps.Id)));

            if (pipeSegmentInSection != null)
            {
                // Position.Equals is exact, so a connector only a small distance off does not
                // match here.
                var possibleConnector = connectors.FirstOrDefault(
                    conn => pipeSegmentInSection.Connections.Any(
                        pipeConnection => pipeConnection.Position.Equals(conn.Connections.First().Position)));

                if (possibleConnector != null)
                {
                    return possibleConnector;
                }
            }

            var componentHandlesInFirstSection = bauteileOfFirstSection.Select(c => c.BauteilHandle.Value).ToArray();

            return doc.Components.LastOrDefault(c => componentHandlesInFirstSection.Contains(c.Id));
        }

        private static bool IsPipeSegment(UpwComponent ps)
        {
            return ps.SymbolId == "PipeSegment";
        }

        /// <summary>
        /// Uses the last section Id of the flowpath. Last throws on an empty list, and Single
        /// throws unless exactly one section has that Id.
        /// </summary>
        private static Section GetLastSection(WasteWaterFlowpath flowPath, CalculationResult calculationResult)
        {
            var firstId = flowPath.SectionIds.Last();
            return calculationResult.Sections.Where(s => s.Id == firstId).Single();
        }

        /// <summary>
        /// Depth-first walk that stores the start position of every node. A repeated CadHandle
        /// would make Add throw.
        /// </summary>
        private static void CalculateNodePositions(IsoTree tree, Vec3d offset, Dictionary<string, Vec3d> dict)
        {
            var node = tree.Node;

            dict.Add(node.CadHandle, offset);

            var tree1Offset = offset + node.Delta;
            foreach (var tree1 in tree.Children)
            {
                CalculateNodePositions(tree1, tree1Offset, dict);
            }
        }

        /// <summary>
        /// Positions are relative to the root at zero, whatever start offset the caller uses
        /// elsewhere.
        /// </summary>
        public static IDictionary<string, Vec3d> CalculateNodePositions(IsoTree tree)
        {
            var dict = new Dictionary<string, Vec3d>();

            CalculateNodePositions(tree, Vec3d.Zero, dict);

            return dict;
        }

    }
}
