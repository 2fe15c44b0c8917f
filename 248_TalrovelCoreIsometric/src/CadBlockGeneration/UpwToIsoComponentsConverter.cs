/*
 * Converts one isometric tree node into drawable iso elements by testing the node's concrete type.
 * Line and IsoTreeNodeTeilstreckenTeiler nodes become lines from the start position along the
 * node's Delta. IsoTreeNodeDachablauf, component and IsoTreeNodeStartbauteil nodes become
 * catalogue symbols, some with texts. IsoTreeNodeÜbergangRw nodes yield a fixed symbol with two
 * texts. The calculation result is searched by CAD handle to find a node's section. The static
 * ShowDebugArrows switch, toggled by Flip, applies to every later conversion in the process.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents;
using Talrovel.Core.Isometric.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Vector3d = Teigha.Geometry.Vector3d;

namespace Talrovel.Core.Isometric.CadBlockGeneration
{
    internal static class UpwToIsoComponentsConverter
    {
        public static bool ShowDebugArrows { get; set; }

        public static IEnumerable<IsoBase> ConvertToIsoComponents(
            CalculationResult calculationResult, IsoTreeNode node, Model.Vec3d startPosition)
        {
            var startPositionTp = ToTeighaPoint(startPosition);
            var isoObjects = new List<IsoBase>();

            // The first matching type test decides, so a node type that derives from several of
            // the tested types takes the earliest branch.
            if (node is IsoTreeNodeLine line)
            {
                var startPositionTeigha = ToTeighaPoint(startPosition);
                var endPositionTeigha = ToTeighaPoint(startPosition + line.Delta);
                var isoLine = new IsoLine(startPositionTeigha, endPositionTeigha);
                isoObjects.Add(isoLine);

                // The debug arrow sits a quarter of the way along the line.
                if (ShowDebugArrows)
                    isoObjects.Add(new IsoDimensionChangedArrow(
                        startPositionTeigha, endPositionTeigha, 0.25));
            }
            else if (node is IsoTreeNodeDachablauf isoNodeDachIsoBase)
            {
                var posTeigha = ToTeighaPoint(startPosition);
                // The symbol is drawn unrotated at three quarters of its size.
                isoObjects.Add(new IsoComponent(isoNodeDachIsoBase.ComponentId.ToString(), posTeigha)
                { 
                    RotationAngle = 0,
                    Scale = 0.75
                });

                
                // For a component that is not a Roofcomponent both texts get empty line arrays.
                isoObjects.Add(new IsoText(posTeigha + new Vector3d(0.025,-0.075,0),
                        GetTextLinesHorizontal(node.CalculatedComponent), IsoTextAlignment.Right,0.075));

                isoObjects.Add(new IsoText(posTeigha,
                        GetTextLinesVertical(node.CalculatedComponent), IsoTextAlignment.Top, 0.1));

            }
            else if (node is IsoTreeNodeStartbauteil isoNodeStartbauteil)
            {
                isoObjects.AddRange(GetIsoBasesForStartBauteil(calculationResult, isoNodeStartbauteil, startPositionTp));
            }
            else if (node is IsoTreeNodeTeilstreckenTeiler isoNodeTeilstreckenTeiler)
            {
                isoObjects.Add(new IsoLine(ToTeighaPoint(startPosition),
                    ToTeighaPoint(startPosition + isoNodeTeilstreckenTeiler.Delta)));
            }
            else if (node is IsoTreeNodeComponent isoNodeComponent)
            {
                isoObjects.Add(new IsoComponent(isoNodeComponent.ComponentId.ToString(), ToTeighaPoint(startPosition)));
            }
            else if (node is IsoTreeNodeÜbergangRw isoNodeÜbergangRw)
            {
                // This symbol and its texts use fixed coordinates, not startPosition.
                isoObjects.Add(new IsoÜbergangAufRw(new Point3d(0, 0, 0)));
                isoObjects.Add(new IsoText(new Point3d(0.15, 0, 0),
                    isoNodeÜbergangRw.Nennweite, IsoTextAlignment.Right, 0));
                // F2 gives two decimals in the current culture, so 1.5 becomes "1.50l/s" where the
                // decimal separator is a point.
                isoObjects.Add(new IsoText(new Point3d(0.15, 0.1, 0),
                    $"{isoNodeÜbergangRw.VolumeFlowInLitersPerSecond:F2}l/s", IsoTextAlignment.Right, 0));
            }
            else
            {
                // Any other node type ends the conversion with an exception.
                throw new ArgumentOutOfRangeException($"Unbekannter IsoTreeNode: {node.GetType()}");
            }
            return isoObjects;
        }

        private static DimensionChange TryGetDimensionChange(
            CalculationResult calculationResult,
            IReadOnlyDictionary<SectionId, DimensionChange> dimensionChanges,
            IsoTreeNodeLine line)
        {
            var handle = line.CadHandle;
            // SingleOrDefault throws if more than one section lists the line's handle; if none
            // does, or no change is recorded for the section, the result is null.
            var section = calculationResult.Sections.SingleOrDefault(
                s => s.CadHandles.Select(x => x.Value).Contains(handle));
            if (section != null && dimensionChanges.TryGetValue(section.Id, out var dimensionChange))
                return dimensionChange;
            return null;
        }

        private static bool IsReduction(DimensionChange dimensionChange) =>
                dimensionChange.NominalWidth1 > dimensionChange.NominalWidth2;

        private static IEnumerable<IsoBase> GetIsoBasesForStartBauteil(
            CalculationResult calculationResult, IsoTreeNodeStartbauteil isoNodeStartbauteil, Point3d pos)
        {
            var isoBases = new List<IsoBase>();
            // The flow text is added only when the matching section is a PressureDrainageSection;
            // the symbol is always added.
            if (TryGetSection(calculationResult, isoNodeStartbauteil) is PressureDrainageSection pressureSection)
            {
                isoBases.Add(new IsoText(pos, $"V={pressureSection.SollAbfluss:F2}l/s", IsoTextAlignment.Right, 0.1));
            }
            // The start symbol is turned 90 degrees.
            isoBases.Add(new IsoComponent(ConvertComponentId(isoNodeStartbauteil.ComponentId.ToString()), pos)
            {
                RotationAngle = 90
            });
            return isoBases;
        }

        private static string ConvertComponentId(string id)
        {
            // The comparison ignores case, so "PipeSegment" also maps to "CONNECTOR"; every other
            // id passes through unchanged.
            if (id.ToUpperInvariant().Equals("PIPESEGMENT"))
                return "CONNECTOR";

            return id;
        }

        /// <summary>
        /// FirstOrDefault takes the first section whose handles contain the node's handle and gives
        /// null when none does.
        /// </summary>
        private static Section TryGetSection(CalculationResult calculationResult, IsoTreeNode node) =>
            calculationResult.Sections.FirstOrDefault(s => s.CadHandles.Select(ch => ch.Value).Contains(node.CadHandle));

        public static void Flip()
        {
            ShowDebugArrows = !ShowDebugArrows;
        }

        private static string[] GetTextLinesVertical(Component component)
        {
            var lines = new List<string>();
            if (component is Roofcomponent roof)
            {
                lines.Add(roof.DachflächenBezeichnung);
                lines.Add($"Fl.-Nr. {roof.FließwegNummer}");
                lines.Add($"V={roof.SollAbfluss:F2}l/s");
            }

            return lines.ToArray();
        }

        private static string[] GetTextLinesHorizontal(Component component)
        {
            var lines = new List<string>();
            if (component is Roofcomponent roof)
            {
                lines.Add($"DN {roof.Nennweite}");
                // The height is converted from centimetres to metres: 250 becomes "2.50m".
                lines.Add($"{0.01*roof.HöheDachablaufInZentimeter:F2}m");
            }
            return lines.ToArray();
        }

        private static Point3d ToTeighaPoint(Model.Vec3d v) => new Point3d(v.X, v.Y, v.Z);
    }
}
