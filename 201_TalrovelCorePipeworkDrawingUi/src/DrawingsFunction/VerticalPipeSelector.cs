/*
 * Groups vertical line segments that share a plan position into continuous pipe runs along Z.
 * Start positions come from the selected vertical lines; all vertical lines at each position are
 * then ordered from bottom to top. A new run starts wherever a gap appears, and only runs that
 * contain a selected handle are returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Etagen;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public static class VerticalPipeSelector
    {
        public static IEnumerable<VerticalPipe> GetVerticalPipes(Line3d[] lines, IEnumerable<CadHandle> selectedHandles)
        {
            // Maybe exit
            if (lines.Length == 0) 
            {
                return Enumerable.Empty<VerticalPipe>();
            }

            // A HashSet makes the repeated Contains checks and the final intersection cheap.
            HashSet<CadHandle> handles = new HashSet<CadHandle>(selectedHandles);

            // First build list with all pipes by start position
            VerticalPipe.Position2d[] positions = lines
                .Where(l => IsVertical(l) && handles.Contains(l.Handle))
                .Select(c => ToPosition2d(c.StartPoint))
                .ToArray();

            // The inner method is lazy, so ToArray evaluates it once. The filter drops runs that
            // contain no selected segment, for example an unselected part split off by a gap.
            return GetVerticalPipes(lines, positions)
                .ToArray()
                // Only return ones where handles are contained
                .Where(p => p.Handles.Intersect(handles).Any());
        }

        /// <summary>
        /// Drops Z, leaving only the plan position.
        /// </summary>
        private static VerticalPipe.Position2d ToPosition2d(Teigha.Geometry.Point3d p)
        {
            return new VerticalPipe.Position2d(p.X, p.Y);
        }

        /// <summary>
        /// A line is vertical when its start and end share X and Y within 1e-6; a zero-length line
        /// also passes.
        /// </summary>
        private static bool IsVertical(Line3d line)
        {
            if (!AreClose(line.StartPoint.X, line.EndPoint.X))
            {
                return false;
            }

            if (!AreClose(line.StartPoint.Y, line.EndPoint.Y))
            {
                return false;
            }

            return true;
        }

        private static bool AreClose(double x, double y)
        {
            return Math.Abs(x - y) < 1e-6;
        }

        /// <summary>
        /// Example at one position with segments 0–3, 3–6 and 7–9: the top of 3 meets the bottom of
        /// 3, so they join into run [0, 6], while the jump from 6 to 7 starts run [7, 9].
        /// </summary>
        private static IEnumerable<VerticalPipe> GetVerticalPipes(IEnumerable<Line3d> lines, VerticalPipe.Position2d[] positions)
        {
            // To find no duplicates
            HashSet<string> visitedPositionsHash = new HashSet<string>();

            foreach (VerticalPipe.Position2d position in positions)
            {
                // Positions are compared by rounded key, so two selected lines at the same spot
                // give that spot's runs only once.
                string positionHash = GetHash(position);

                // Inner loop from bottom to top over all pipe components
                if (!visitedPositionsHash.Contains(positionHash))
                {
                    visitedPositionsHash.Add(positionHash);

                    // The search covers every vertical line on the layer, not only selected ones,
                    // so unselected segments still join a run. The list is never empty, because
                    // the position itself came from one of these lines.
                    IEnumerable<Line3d> componentsAtPosition = GetComponentsAt(position, lines);
                    // Sorting by top Z and then bottom Z puts segments in upward order.
                    // Overlapping segments such as 0–5 and 3–8 still start a new run, because the
                    // distance 5 − 3 = 2 exceeds 1e-3.
                    Line3d[] ordered = componentsAtPosition.OrderBy(GetHighestZ).ThenBy(GetLowestZ).ToArray();

                    List<CadHandle> handles = new List<CadHandle>() { ordered[0].Handle };
                    double positionStart = GetLowestZ(ordered[0]);

                    for (int i = 1; i < ordered.Length; ++i)
                    {
                        Line3d previousComponent = ordered[i - 1];
                        Line3d currentComponent = ordered[i];

                        double previousHighestZ = GetHighestZ(previousComponent);
                        double currentPositionZ = GetLowestZ(currentComponent);

                        // Correction high to float comparison. Sometimes coordinates have same value but different mantissa in high decimal loss of precision.
                        // We should only check 3-6 decimals or when we have to renew strands (predefined startPositions)
                        if (Math.Abs(previousHighestZ - currentPositionZ) > 1e-3)
                        {
                            // The run reaches the previous segment's top; the current segment is
                            // not in handles and begins the next run.
                            VerticalPipe pipe = new VerticalPipe(position, handles.ToArray(), new SignedInterval(positionStart, previousHighestZ), previousComponent.Layer);
                            yield return pipe;

                            positionStart = currentPositionZ;

                            handles = new List<CadHandle>() { currentComponent.Handle };
                        }
                        else
                        {
                            handles.Add(currentComponent.Handle);
                        }
                    }

                    // The last run ends at the top of the last segment.
                    Line3d lastComponent = ordered[ordered.Length - 1];
                    yield return new VerticalPipe(position, handles.ToArray(), new SignedInterval(positionStart, GetHighestZ(lastComponent)), lastComponent.Layer);
                }
            }
        }

        private static double GetHighestZ(Line3d l)
        {
            return Math.Max(l.StartPoint.Z, l.EndPoint.Z);
        }

        private static double GetLowestZ(Line3d l)
        {
            return Math.Min(l.StartPoint.Z, l.EndPoint.Z);
        }

        /// <summary>
        /// Matches lines through the same two-decimal key as the positions, so small coordinate
        /// noise does not split one stack.
        /// </summary>
        private static IEnumerable<Line3d> GetComponentsAt(VerticalPipe.Position2d position, IEnumerable<Line3d> lines)
        {
            return lines.Where(line => IsVertical(line) && GetHash(ToPosition2d(line.StartPoint)).Equals(GetHash(position)));
        }

        /// <summary>
        /// Rounds to two decimals, so (1.004, 2) and (1.001, 2) both give "1.00|2.00" and count as
        /// one position.
        /// </summary>
        private static string GetHash(VerticalPipe.Position2d pos)
        {
            return $"{pos.X:F2}|{pos.Y:F2}";
        }
    }
}
