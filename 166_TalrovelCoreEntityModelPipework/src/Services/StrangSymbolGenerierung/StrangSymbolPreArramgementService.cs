namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;

using System.Collections.Generic;

using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

using global::System;
using global::System.Linq;

using Teigha.Geometry;

/// <summary>
/// Service zur Vorbereitung der Strangsymbolgenerierung.
/// </summary>
public class StrangSymbolPreArramgementService
{
    const double Tolerance = 0.0001;
    private readonly List<IMessage> _messages;
    private readonly Point3dComparer _pointComparer = new();

    /// <summary>
    /// Initializes a new instance of the <see cref="StrangSymbolPreArramgementService"/> class.
    /// </summary>
    public StrangSymbolPreArramgementService()
    {
        _messages = new List<IMessage>();
    }

    /// <summary>
    /// Gibt die Meldungen zurück, die während der Strangsymbolgenerierung erzeugt wurden.
    /// </summary>
    /// <returns>
    /// IEnumerable&lt;IMessage&gt;.
    /// </returns>

    public IEnumerable<IMessage> GetMessages()
    {
        return _messages;
    }

    /// <summary>
    /// Prüft, ob ein Segment innerhalb der Geschosshöhe liegt.
    /// </summary>
    /// <param name="verticalLine">
    /// Die zu prüfende vertikale Linie.
    /// </param>
    /// <param name="bottomOkr">
    /// Unterkante des Geschosses.
    /// </param>
    /// <param name="topOkr">
    /// Oberkante des Geschosses.
    /// </param>
    /// <returns>
    /// True, wenn das zu prüfende Segment innerhalb der Geschosshöhe liegt.
    /// </returns>
    private bool IstInnerhalbGeschossHöhe(VerticalLine verticalLine, double bottomOkr, double topOkr)
    {
        // A segment with no vertical extent fits no floor, stays unprocessed and ends up reported
        // as exceeding the storey height.
        if (Math.Abs(verticalLine.Zstart - verticalLine.Zend) < Tolerance)
        {
            return false;
        }

        // Zstart and Zend may come in either order, so the lower end is compared with the floor
        // bottom and the upper end with the top.
        if (verticalLine.Zstart < verticalLine.Zend)
        {
            // The tolerance lets a segment starting exactly at the slab underside count as inside,
            // and one ending up to 0.0001 above the top still fits.
            return verticalLine.Zstart + Tolerance > bottomOkr && verticalLine.Zend - Tolerance <= topOkr;
        }

        return verticalLine.Zend + Tolerance > bottomOkr && verticalLine.Zstart - Tolerance <= topOkr;
    }

    /// <summary>
    /// Ermittelt die Durchbrechungen der Decken.
    /// </summary>
    /// <param name="lineInfos">
    /// Alle Strangsement in diesem Gebäude.
    /// </param>
    /// <param name="floorInfos">
    /// Alle Geschosse in diesem Gebäude.
    /// </param>
    /// <returns>
    /// Alle Infos zur Ergänzung der Durchbrechungen.
    /// </returns>
    public IEnumerable<FloorCrossingInfo> GetFloorCrossingInfos(IEnumerable<LineInfo> lineInfos, IEnumerable<FloorInfo> floorInfos)
    {
        // Floors are walked bottom-up so each FloorCrossingInfo can be linked to the one below it
        // through lowerInfo.
        var floors = floorInfos.OrderBy(f => f.Okffb).ToList(); // Geschosse müssen in Z-Richtung sortiert sein
        var floorCrossingInfos = new List<FloorCrossingInfo>(); // die einzelnen Strangsymbole der Durchbrechungen befinden sich alle in diesen Infos
        // A line is claimed by the first floor, lowest first, whose height and bounding box
        // contain it, so it never yields arrows on two floors; whatever is left after all floors
        // becomes a warning.
        var verticalLines = new HashSet<LineInfo>(lineInfos); // wird nach bei jeder Geschossprüfung bereinigt
        FloorCrossingInfo? lowerInfo = null;
        foreach (var floor in floors)
        {
            // Heights are relative to the floor's own finished-floor level: with a 0.1 m floor
            // build-up and a 3.0 m storey height, the floor spans -0.1 to 2.9.
            var bottomOkr = -floor.FussbodenAufbauInMeter; // Unterkante OK Rohfußboden  (= Unterkante Fußbodenaufbau)
            var topOkr = floor.GeschossHöheInMeter - floor.FussbodenAufbauInMeter; // Oberkante OK Rohfußboden  (= Oberkante Decke)

            var floorCrossingInfo = new FloorCrossingInfo(floor, lowerInfo);
            lowerInfo = floorCrossingInfo;
            floorCrossingInfos.Add(floorCrossingInfo);

            // Removal is deferred to after the loop because verticalLines is being enumerated and
            // cannot be modified inside it.
            var processedVerticalLines = new List<LineInfo>();
            foreach (var verticalLineInfo in verticalLines)
            {
                var verticalLine = verticalLineInfo.VerticalLine;
                if (!IstInnerhalbGeschossHöhe(verticalLine, bottomOkr, topOkr)) continue; // Durchbrüche außerhalb der Höhe des Geschosses(Keller!) gehören zum anderen GF
                // Only X and Y are tested against the floor outline; the height check has already
                // been done.
                if (!floor.FloorBoundingBox.IsPointInside(new Point3d(verticalLineInfo.VerticalLine.X, verticalLineInfo.VerticalLine.Y, 0)))
                {
                    continue;
                }

                processedVerticalLines.Add(verticalLineInfo);

                Point3d? oberenFloorCrossingPoint = null;
                Point3d? unteresFloorCrossingPoint = null;
                var oberenFloorCrossing = false;
                var unteresFloorCrossing = false;
                // Only an end that lies on the boundary produces a crossing point; the flags are
                // set only when it is Zstart, so they tell which end of the segment meets the
                // slab.
                if (Math.Abs(verticalLine.Zstart - topOkr) < Tolerance)
                {
                    oberenFloorCrossing = true;
                    oberenFloorCrossingPoint = new Point3d(verticalLine.X, verticalLine.Y, 0);
                }
                else if (Math.Abs(verticalLine.Zend - topOkr) < Tolerance)
                {
                    oberenFloorCrossingPoint = new Point3d(verticalLine.X, verticalLine.Y, 0);
                }

                if (Math.Abs(verticalLine.Zstart - bottomOkr) < Tolerance)
                {
                    unteresFloorCrossing = true;
                    unteresFloorCrossingPoint = new Point3d(verticalLine.X, verticalLine.Y, 0);
                }
                else if (Math.Abs(verticalLine.Zend - bottomOkr) < Tolerance)
                {
                    unteresFloorCrossingPoint = new Point3d(verticalLine.X, verticalLine.Y, 0);
                }

                floorCrossingInfo.AddCrossingArrow(
                    verticalLineInfo.Layer,
                    verticalLineInfo.VerticalLine.PipeSegmentHandle,
                    oberenFloorCrossingPoint,
                    unteresFloorCrossingPoint,
                    oberenFloorCrossing,
                    unteresFloorCrossing,
                    verticalLine.Zstart,
                    verticalLine.Zend);
            }

            foreach (var processedVerticalLine in processedVerticalLines)
            {
                verticalLines.Remove(processedVerticalLine);
            }
        }

        // Merging runs after all floors exist, since it pairs arrows ending at a slab with arrows
        // starting at the same point.
        MergeOverlappingCrossingArrows(floorCrossingInfos);

        // Messages from an earlier call are discarded, so GetMessages only reflects the latest
        // run.
        _messages.Clear();
        foreach (var lineInfo in verticalLines)
        {
            var innerException = new InvalidDrawingObjectException(DitaTextFactory.StrangSymboleGeschosshoeheUeberschritten(), lineInfo.VerticalLine.PipeSegmentHandle);
            _messages.Add(new Message(innerException, DitaTextFactory.StrangSymboleGeschosshoeheUeberschritten().MessageId, MessageLevel.Warning));
        }

        return floorCrossingInfos;
    }

    /// <summary>
    /// Hebt Durchbrechungspfeile an der Decke und am Boden auf, wenn sie übereinander liegen.
    /// </summary>
    /// <param name="floorCrossingInfos">
    /// Alle Durchbrechungsinfos für alle Geschosse.
    /// </param>
    private void MergeOverlappingCrossingArrows(List<FloorCrossingInfo> floorCrossingInfos)
    {
        foreach (var floorCrossingInfo in floorCrossingInfos)
        {
            // ist an der decke ein Durchbruch, und am Boden davor auch, dann sind sie durchgehend
            var floorupArrowsToRemove = GetArrowsToRemove(floorCrossingInfo, CrossingDirection.EndendVonUnten, CrossingDirection.AnfangNachOben);
            // Upward pairs are removed before downward pairs are searched, so a removed arrow
            // cannot be matched again.
            floorCrossingInfo.RemoveCrossingArrows(floorupArrowsToRemove);

            var floordownArrowsToRemove = GetArrowsToRemove(floorCrossingInfo, CrossingDirection.EndendVonOben, CrossingDirection.AnfangNachUnten);
            floorCrossingInfo.RemoveCrossingArrows(floordownArrowsToRemove);
        }
    }

    /// <summary>
    /// Within one floor, an arrow of the first direction that shares layer and point with an arrow
    /// of the second becomes a through-arrow carrying the other's handle; the other is returned for
    /// removal. One end arrow can absorb several start arrows.
    /// </summary>
    private IEnumerable<CrossingArrow> GetArrowsToRemove(FloorCrossingInfo floorCrossingInfo, CrossingDirection crossingDirection1, CrossingDirection crossingDirection2)
    {
        var arrowsToRemove = new List<CrossingArrow>();
        var arrowsCrossingEnds = floorCrossingInfo.CrossingArrows.Where(a => a.CrossingDirection == crossingDirection1).ToArray();
        var arrowsCrossingStarts = floorCrossingInfo.CrossingArrows.Where(a => a.CrossingDirection == crossingDirection2).ToArray();
        foreach (var arrowCrossingEnd in arrowsCrossingEnds)
        {
            foreach (var arrowCrossingStart in arrowsCrossingStarts)
            {
                // Guards against pairing an arrow with itself when both directions are the same.
                if (ReferenceEquals(arrowCrossingEnd, arrowCrossingStart)) continue; // nur wenn es nicht gleiche Pfeile sind...
                if (arrowCrossingEnd.Layer != arrowCrossingStart.Layer) continue; // nur in gleichen Gelagen
                if (_pointComparer.Equals(arrowCrossingEnd.CrossingPoint, arrowCrossingStart.CrossingPoint))
                {
                    arrowCrossingEnd.ToDurchgehend();
                    arrowCrossingEnd.SetDurchgangsHandle(arrowCrossingStart.Handle);
                    arrowsToRemove.Add(arrowCrossingStart);
                }
            }
        }

        return arrowsToRemove;
    }
}
