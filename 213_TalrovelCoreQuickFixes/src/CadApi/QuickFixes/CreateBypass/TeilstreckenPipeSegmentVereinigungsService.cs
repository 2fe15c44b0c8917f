/*
 * Merges pipe segments that touch allowed merge points into longer lines, judged only by their Y
 * extents. CalculateMergeableLines collects the real pipe segments of the sections whose start or
 * end lies on a merge point. It wraps each one in VerticalColinearPipeSegment to record its Y
 * range, and sorts the wrappers top-down by highest Y. It then chains each segment whose top meets
 * the current chain's bottom. The first segment of each chain is extended downward, and the
 * absorbed ones are marked for erasure. It returns the extended survivors and reports the erased
 * handles through the out parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass;

public class TeilstreckenPipeSegmentVereinigungsService
{
    /// <summary>
    /// This comparer decides whether a segment endpoint coincides with a merge point.
    /// </summary>
    private static readonly Point3dComparer PointComparer = new();

    public class PipeSegmentData
    {
        public string Handle { get; set; }
        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }
    }

    public class VerticalColinearPipeSegment : PipeSegmentData
    {
        private readonly bool _minPosIsStartPoint;

        /// <summary>
        /// Records which endpoint is lower so that SetCadLineMinYPos later moves that end. When
        /// both Y values are equal, the start point counts as the lower end.
        /// </summary>
        public VerticalColinearPipeSegment(PipeSegment pipeSegment)
        {
            Handle = pipeSegment.ObjectId;
            StartPoint = pipeSegment.StartPoint();
            EndPoint = pipeSegment.EndPoint();

            if (StartPoint.Y > EndPoint.Y)
            {
                MaxYpos = StartPoint.Y;
                MinYpos = EndPoint.Y;
                _minPosIsStartPoint = false;
            }
            else
            {
                MaxYpos = EndPoint.Y;
                MinYpos = StartPoint.Y;
                _minPosIsStartPoint = true;
            }
        }

        public double MaxYpos { get; set; }
        public double MinYpos { get; set; }
        public bool Erase { get; set; }
        public bool IsUpdated { get; set; }

        /// <summary>
        /// Moves only the lower endpoint to MinYpos and keeps its X and Z. The upper endpoint stays
        /// unchanged.
        /// </summary>
        public void SetCadLineMinYPos()
        {
            if (_minPosIsStartPoint)
            {
                StartPoint = new Point3D(StartPoint.X, MinYpos, StartPoint.Z);
            }
            else
            {
                EndPoint = new Point3D(EndPoint.X, MinYpos, EndPoint.Z);
            }
        }
    }

    /// <summary>
    /// Ermittlung aller Pipesegmente der neu zu vereinigenden Strecke
    /// </summary>
    public static IEnumerable<PipeSegmentData> CalculateMergeableLines(
        IEnumerable<Teilstrecke> teilstrecken, 
        IEnumerable<Point3D> allowedMergePoints, 
        out IEnumerable<string> lineHandlesToErase)
    {
        var verticalColinearSegments = new List<VerticalColinearPipeSegment>();
        var mergePointArray = allowedMergePoints as Point3D[] ?? allowedMergePoints.ToArray();

        // Ermittlung aller Pipesegmente, deren Start- oder Endpunkt ein 'Merge' Punkt ist.
        foreach (var teilstrecke in teilstrecken)
        {
            // Generated parts are skipped. The reversal only affects the final order of segments
            // with equal MaxYpos, because OrderByDescending is stable.
            foreach (var bauteil in teilstrecke.Bauteile.Where(b => !b.IstGeneriertesBauteil).Reverse())
            {
                if (bauteil is PipeSegment pipeSegment &&
                    !UmgehungsLüftungsGenerierungsService.IsÜbersprungOderTeilstreckenTrenner(bauteil) &&
                    mergePointArray.Any(allowedMergePoint => PointComparer.Equals(allowedMergePoint.AsPoint3d(), pipeSegment.StartPoint().AsPoint3d()) ||
                                                           PointComparer.Equals(allowedMergePoint.AsPoint3d(), pipeSegment.EndPoint().AsPoint3d())))
                {
                    verticalColinearSegments.Add(new VerticalColinearPipeSegment(pipeSegment));
                }
            }
        }

        // Sorting top-down lets each segment be compared against the lowest reach of the chain
        // built so far.
        var verticalColinearArray = verticalColinearSegments.OrderByDescending(v => v.MaxYpos).ToArray();
        VerticalColinearPipeSegment lastAdded = null;

        // Ermittlung danach, ob es min- und maxpos gibt, die überlappen
        // Wenn ja, den Vereinigen
        foreach (var currentPipe in verticalColinearArray)
        {
            if (lastAdded == null)
            {
                lastAdded = currentPipe;
            }
            else
            {
                // Example: the chain spans Y 5 to 3 and the current segment spans Y 3.005 to 1.
                // Since |3.005 - 3| < 0.01, the current segment is erased, the chain's MinYpos
                // becomes 1, and its lower endpoint moves to Y 1. A segment whose top overlaps the
                // chain by more than 0.01, or one that leaves a gap, starts a new chain instead.
                if (Math.Abs(currentPipe.MaxYpos - lastAdded.MinYpos) < 0.01)
                {
                    currentPipe.Erase = true;
                    lastAdded.IsUpdated = true;
                    lastAdded.MinYpos = currentPipe.MinYpos;
                    lastAdded.SetCadLineMinYPos();
                }
                else
                {
                    lastAdded = currentPipe;
                }
            }
        }

        // Segments that were neither absorbed nor extended appear in neither result, so the caller
        // leaves them untouched.
        lineHandlesToErase = verticalColinearArray.Where(o => o.Erase).Select(c => c.Handle).ToArray();

        return verticalColinearArray.Where(o => o.IsUpdated).ToArray();
    }
}
