/*
 * Scores an isometric layout so that lower is better: the sum of all line lengths plus heavy
 * penalties for line crossings and for overlapping circled labels. Texts are approximated by open
 * three-sided boxes that join the line list, so a pipe or another label running through a text
 * counts as a crossing. Crossings come from a sweep-line over all lines, and points that are only
 * joints between connected lines are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric
{
    internal static class Weighting
    {
        internal static double Weigh(IEnumerable<IsoBase> isoObjects)
        {
            var isoObjectsArray = isoObjects as IsoBase[] ?? isoObjects.ToArray();

            List<IsoLine> isoLines = isoObjectsArray.OfType<IsoLine>().ToList();
            var isoTexts = isoObjectsArray.OfType<IsoText>();

            IEnumerable<IsoLine> allIsoLines = ApproximateTextsByLines(isoTexts);
            isoLines.AddRange(allIsoLines);

            var totalLineLength = isoLines.Sum(l => (l.EndPoint - l.StartPoint).Length);
            var intersectionPointCount = GetIntersectionPointCount(isoLines);

            var isoCircledLabels = isoObjectsArray.OfType<IsoCircledLabel>();
            double overlapCost = GetOverlap(isoCircledLabels);

            // The penalties outweigh length: lines of total length 12.5 with one crossing and two
            // overlapping label pairs score 12.5 + 10000 + 200 = 10212.5.
            return totalLineLength + 1e4*intersectionPointCount + 1e2 * overlapCost;
        }

        private static IEnumerable<IsoLine> ApproximateTextsByLines(IEnumerable<IsoText> texts)
        {
            return texts.SelectMany(ApproximateTextByLines);
        }

        private static IEnumerable<IsoLine> ApproximateTextByLines(IsoText text)
        {
            List<IsoLine> ret = new List<IsoLine>();

            // The box is 1.1 times the text height tall and twice that wide; a text height of 0.1
            // gives h = 0.11 and w = 0.22.
            double h = 1.1*text.GetTotalTextHeight();
            double w = 2*h;

            Point3d p = text.Position;
            double d = text.Distance;

            // For Top, the far edge sits d + h above the position and its two legs run h back
            // down, leaving open the side that faces the position. Right and Bottom do the same to
            // the right and below, and any other alignment adds no lines.
            if (text.Alignment == IsoTextAlignment.Top)
            {
                Point3d start = p + new Vector3d(-w/2, d + h, 0);
                Point3d end = p + new Vector3d(w / 2, d + h, 0);

                ret.Add(new IsoLine(start, end));
                ret.Add(new IsoLine(start, Below(start, h)));
                ret.Add(new IsoLine(end, Below(end, h)));
            }
            else if (text.Alignment == IsoTextAlignment.Right)
            {
                Point3d start = p + new Vector3d(d + w, -h/2, 0);
                Point3d end = p + new Vector3d(d + w, h/2, 0);

                ret.Add(new IsoLine(start, end));
                ret.Add(new IsoLine(start, LeftOf(start, w)));
                ret.Add(new IsoLine(end, LeftOf(end, w)));
            }
            else if (text.Alignment == IsoTextAlignment.Bottom)
            {
                Point3d start = p + new Vector3d(-w/2, -(d + h), 0);
                Point3d end = p + new Vector3d(w / 2, -(d + h), 0);

                ret.Add(new IsoLine(start, end));
                // A negative distance moves the point up, so these legs run from the lower edge
                // back toward the position.
                ret.Add(new IsoLine(start, Below(start, -h)));
                ret.Add(new IsoLine(end, Below(end, -h)));
            }

            return ret;
        }

        private static Point3d Below(Point3d p, double d)
        {
            return new Point3d(p.X, p.Y - d, p.Z);
        }

        private static Point3d LeftOf(Point3d p, double d)
        {
            return new Point3d(p.X - d, p.Y, p.Z);
        }

        private static double GetOverlap(IEnumerable<IsoCircledLabel> circledLabels)
        {
            var points = circledLabels.Select(cl => cl.Position).ToArray();

            double numberOfOverlaps = 0;
            for (int i = 0; i < points.Length; i++)
            {
                for (int j = i + 1; j < points.Length; j++)
                {
                    // Each pair is tested once because j starts after i, so three labels at one
                    // spot count as three overlaps.
                    if ((points[i] - points[j]).Length < 0.165) numberOfOverlaps++;
                }
            }

            return numberOfOverlaps;
        }

        private static int GetIntersectionPointCount(IEnumerable<IsoLine> lines)
        {
            var cadLines = lines.Select((l, n) => new CadLine(l.StartPoint, l.EndPoint) { Handle = n.ToString() });

            IntersectionSweepLineAlgorithmus sweepLineAlgorithmus = new IntersectionSweepLineAlgorithmus();

            // Rounding to three decimals gives lines that meet at a shared point exactly equal
            // coordinates there, which the endpoint filtering below depends on.
            sweepLineAlgorithmus.AddLinesWithRoundedPoints(3, cadLines.ToArray());

            sweepLineAlgorithmus.Execute();

            var intPoints = sweepLineAlgorithmus.GetCrossingItems().ToArray().Select(item => item.IntersectionPoint);

            Point3d[] points = intPoints as Point3d[] ?? intPoints.ToArray();
            var duplicates = points.GroupBy(p => p).Where(g => g.Count() > 1);

            var lineStartsEnds = sweepLineAlgorithmus.Items.Select(y => y.LineStartPoint).Union(sweepLineAlgorithmus.Items.Select(y => y.LineEndPoint));
            // Intersection points at a line start or end are treated as joints and dropped, unless
            // that point was reported more than once. Except also returns distinct points, so each
            // remaining location counts once.
            var ipsNotAtLineStartEnd = points.Except(lineStartsEnds.Except(duplicates.Select(y => y.First()))).ToArray();

            return ipsNotAtLineStartEnd.Count();
        }

    }
}
