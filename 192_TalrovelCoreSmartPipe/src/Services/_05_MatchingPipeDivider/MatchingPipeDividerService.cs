/*
 * Splits each matching pipe into pieces at the connection points recorded on it. Points are
 * grouped by pipe and sorted by distance from the pipe start. A point is marked as multi when its
 * connection has more than one point on that pipe, and coinciding points are merged. Each merged
 * point is then typed in order, either as a plain division or as the start or end of a span that
 * is cut out. The typed points, framed by the pipe's own start and end where needed, are walked in
 * pairs to emit pieces. Pipes that yield pieces are reported for removal by handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.SmartPipe.Model;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._05_MatchingPipeDivider;

internal class MatchingPipeDividerService
{
    /// <summary>
    /// Tolerance of 0.001 for merging points into one divider and for testing whether multi points
    /// coincide.
    /// </summary>
    private readonly Tolerance _pointEqualTolerance = new(0.001, 0.001);

    /// <summary>
    /// Unterteilt die matching pipes in mehrere SpResultPipe Objekte.
    /// </summary>
    /// <param name="anbindePositionen"> Die Anbindepositionen, in denen die matching pipes geteilt werden.</param>
    /// <param name="removeFirstDividedLine">
    /// Gibt an ob die erste unterteilte Linie entfernt werden soll.
    /// Das entfernen ist wichtig, wenn am Stockwerks matching pipe generiert wird,
    /// da die erste unterteilte Linie wieder in dem nächst höheren Stockwerk generiert wird.
    /// </param>
    public PipeDividerResult DividePipes(List<SpAnbindePosition> anbindePositionen, bool removeFirstDividedLine)
    {
        // GroupBy keeps the order in which pipes first appear, and that order decides which split
        // pipe loses its first piece.
        var anbindungsPositionenGroupedByMatchingPipe = anbindePositionen.GroupBy(a => a.Pipe);
        List<SpResultPipe> resultPipes = new();
        HashSet<SpPipe> linesToRemove = new();
        var firstDividedLineRemoved = false;

        foreach (var  matchingPipeGrouping in anbindungsPositionenGroupedByMatchingPipe)
        {
            var matchingLine = matchingPipeGrouping.Key;
            // Sorting by distance from the start puts the points in order along the pipe, which
            // the pairwise walk below relies on.
            var distanceOrderedAnbindePositionsForMatchingPipe =
                matchingPipeGrouping.OrderBy(g => Math.Abs(matchingLine.StartPoint.DistanceTo(g.Position))).ToList();
            
            var intersectionInfos = CreateIntersectionInfos(distanceOrderedAnbindePositionsForMatchingPipe);
            
            var dividerInfos = CreateDividerInfos(intersectionInfos).ToArray();
            // This must run before DivideMatchingLine, because a divider left Unassigned makes the
            // cutter mapping throw.
            SetDividerTypes(dividerInfos);
            
            var (splittedMatchingPipes, lineSplitted) = DivideMatchingLine(dividerInfos, matchingLine);

            var splittedMatchingPipesList = splittedMatchingPipes.ToList();
            
            if (lineSplitted)
            {
                // Across the whole call, only the first pipe that gets split loses its first
                // piece. Later pipes keep all their pieces.
                if (splittedMatchingPipesList.Any() & removeFirstDividedLine && !firstDividedLineRemoved)
                {
                    splittedMatchingPipesList.RemoveAt(0);
                    firstDividedLineRemoved = true;
                }
                
                // A pipe that yields no pieces is neither removed nor replaced.
                linesToRemove.Add(matchingLine);
            }

            resultPipes.AddRange(splittedMatchingPipesList);
        }
        
        return new PipeDividerResult(resultPipes, linesToRemove.Select(p => p.Handle).ToArray());
    }

    /// <summary>
    /// Erstellt die IntersectionInfos aus den Anbindepositionen.
    /// </summary>
    /// <param name="distanceOrderedAnbindePositionen">
    /// Die Anbindepositionen, die nach ihrem Abstand von der matching pipe in einer Liste sortiert sind.
    /// </param>
    /// <returns>Die IntersectionInfos.</returns>
    private IEnumerable<IntersectionInfo> CreateIntersectionInfos(List<SpAnbindePosition> distanceOrderedAnbindePositionen)
    {
        var intersectionInfos = new List<IntersectionInfo>();
        // Counts points per connection within this pipe's group only, so multi means several
        // points on the same pipe.
        var connectionAnbindePositionDict = new Dictionary<SpConnection, List<SpAnbindePosition>>();
        foreach (var anbindeposition in distanceOrderedAnbindePositionen)
        {
            var connection = anbindeposition.Connection;
            if (!connectionAnbindePositionDict.TryGetValue(connection, out var anbindePositionen))
            {
                anbindePositionen = new List<SpAnbindePosition>();
                connectionAnbindePositionDict.Add(connection, anbindePositionen);
            }

            anbindePositionen.Add(anbindeposition);
        }

        foreach (var anbindePosition in distanceOrderedAnbindePositionen)
        {
            var connection = anbindePosition.Connection;
            var anzahlPositionen = connectionAnbindePositionDict[connection].Count;
            
            // Example: a component with points A1 and A2 on this pipe has both marked multi, while
            // a component with the single point B has it left plain. The input order is kept.
            var intersectionInfo = new IntersectionInfo(anbindePosition.Position, anzahlPositionen > 1, connection);
            intersectionInfos.Add(intersectionInfo);
        }

        return intersectionInfos;
    }

    /// <summary>
    /// Erstellt die DividerInfos aus den IntersectionInfos.
    /// </summary>
    /// <param name="intersectionInfos"> Die IntersectionInfos, die zu DivierInfossa zusammengefasst werden sollen.</param>
    /// <returns> Die Divider Infos.</returns>
    private IEnumerable<DividerInfo> CreateDividerInfos(IEnumerable<IntersectionInfo> intersectionInfos)
    {
        var dividerInfos = new List<DividerInfo>();
        
        List<IntersectionInfo> curInterSectionInfos = null;
        // Holds the first point of the current group. It is not moved when a point merges, so each
        // point is compared with the group's first point. For example, 1.0, 1.0008 and 1.0016 form
        // two groups.
        Point3d? lastPoint = null;
        
        foreach (var intersectionInfo in intersectionInfos)
        {
            // erste IntersectionInfo
            if (curInterSectionInfos == null)
            {
                curInterSectionInfos = new List<IntersectionInfo>() {intersectionInfo};
                lastPoint = intersectionInfo.Position;
            }
            // position ist gleich, füge intersectionInfo zur curInterSectionInfos hinzu
            else if (intersectionInfo.Position.IsEqualTo(lastPoint!.Value,_pointEqualTolerance))
            {
                curInterSectionInfos.Add(intersectionInfo);
            }
            // positionen sind nicht gleich, neue dividerInfo
            else
            {
                // The closed group takes its first point as the divider position.
                dividerInfos.Add(new DividerInfo(curInterSectionInfos, lastPoint.Value));
                
                curInterSectionInfos = new List<IntersectionInfo>() {intersectionInfo};
                lastPoint = intersectionInfo.Position;
            }
        }
        
        // Flushes the last group. With no input, the list stays empty.
        if (lastPoint.HasValue)
        {
            dividerInfos.Add(new DividerInfo(curInterSectionInfos, lastPoint.Value));
        }
        
        return dividerInfos;
    }

    /// <summary>
    /// Setzt den Typ der DividerInfos.
    /// </summary>
    /// <exception cref="Exception"></exception>
    private void SetDividerTypes(IEnumerable<DividerInfo> dividerInfos)
    {
        // Walks the dividers in order as a small state machine driven by the previous divider's
        // type.
        DividerInfo lastInfo = null;
        SpConnection lastConnection = null;

        foreach (var curInfo in dividerInfos)
        {
            // Only points whose connection has several points on this pipe can open or close a
            // cut.
            var curMultiLineIntersectionInfos = 
                curInfo.IntersectionInfos.Where(i => i.IsMultiAnbindung).ToArray();

            if (lastInfo == null)
            {
                // A divider with any multi point opens a cut, otherwise it is a plain division.
                // lastConnection remembers which connection opened the cut.
                if (curMultiLineIntersectionInfos.Any())
                {
                    curInfo.SetDividerType(DividerType.CutStart);
                    lastConnection = curMultiLineIntersectionInfos.First().Connection;
                }
                else
                {
                    curInfo.SetDividerType(DividerType.Divide);
                    lastConnection = curInfo.IntersectionInfos.First().Connection;
                }
                lastInfo = curInfo;
                continue;
            }

            // Example: A1 at 2 and A2 at 4 from one connection, plus B at 6, are typed CutStart,
            // CutEnd, Divide.
            if (lastInfo.DividerType == DividerType.CutStart)
            {
                var firstCurMultiLineInterSectionInfo =
                    curMultiLineIntersectionInfos.First();
                // The cut is closed when every multi point here belongs to the connection that
                // opened it.
                if (curMultiLineIntersectionInfos.Any() && curMultiLineIntersectionInfos.All(i => i.Connection == lastConnection))
                {
                    curInfo.SetDividerType(DividerType.CutEnd);
                    lastConnection = firstCurMultiLineInterSectionInfo.Connection;
                }
                else if (curMultiLineIntersectionInfos.Any() && curMultiLineIntersectionInfos.All(i => i.Position.IsEqualTo(firstCurMultiLineInterSectionInfo.Position, _pointEqualTolerance)))
                {
                    // Otherwise, if all multi points here share one place, the divider is Ignore,
                    // and the next divider is typed as if it came after a division.
                    curInfo.SetDividerType(DividerType.Ignore);
                    lastConnection = firstCurMultiLineInterSectionInfo.Connection;
                }
                else
                {
                    // Any other divider after an open cut stops the division with an exception.
                    throw new Exception("Anbinde Error");
                }
                lastInfo = curInfo;
                continue;
            }

            if (lastInfo.DividerType is DividerType.CutEnd or DividerType.Divide or DividerType.Ignore)
            {
                if (curMultiLineIntersectionInfos.Any())
                {
                    curInfo.SetDividerType(DividerType.CutStart);
                    lastConnection = curMultiLineIntersectionInfos.First().Connection;
                }
                else
                {
                    curInfo.SetDividerType(DividerType.Divide);
                    lastConnection = curInfo.IntersectionInfos.First().Connection;
                }
                lastInfo = curInfo;
                continue;
            }
            
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Erstellt die LinecutterInfos aus den DividerInfos.
    /// </summary>
    private IEnumerable<LineCutterInfo> CreateLineCutterInfos(IEnumerable<DividerInfo> dividerInfos, SpPipe matchingLine)
    {
        // Start and End cutters are added only where no divider already sits on the pipe's start
        // or end point, compared with the default tolerance.
        var lineCutterInfos = new List<LineCutterInfo>();
        
        // DivideMatchingLine calls this only with at least one divider, which First and Last below
        // require.
        var dividerInfoss = dividerInfos as DividerInfo[] ?? dividerInfos.ToArray();
        // matching line start punkt ungleich Neuer DividerStart punkt, am matching line start einen Divider
        if (!dividerInfoss.First().Position.IsEqualTo(matchingLine.StartPoint))
        {
            lineCutterInfos.Add(new LineCutterInfo(matchingLine.StartPoint, CutterType.Start));
        }

        foreach (var dividerInfo in dividerInfoss)
        {
            // Maps each divider type one to one. Unassigned throws.
            var cutterType = dividerInfo.DividerType switch
            {
                DividerType.CutStart => CutterType.CutStart,
                DividerType.CutEnd => CutterType.CutEnd,
                DividerType.Divide => CutterType.Divde,
                DividerType.Ignore => CutterType.Ignore,
                _ => throw new NotImplementedException()
            };
            lineCutterInfos.Add(new LineCutterInfo(dividerInfo.Position, cutterType));
        }
        
        if (!dividerInfoss.Last().Position.IsEqualTo(matchingLine.EndPoint))
        {
            lineCutterInfos.Add(new LineCutterInfo(matchingLine.EndPoint, CutterType.End));
        }

        return lineCutterInfos;
    }

    /// <summary>
    /// Teilt die matching pipe und gibt die ResultPipes zurück.
    /// </summary>
    /// <exception cref="Exception"></exception>
    private (IEnumerable<SpResultPipe> resultPipes, bool lineSplitted) DivideMatchingLine(IEnumerable<DividerInfo> dividerInfos, SpPipe matchingLine)
    {
        var dividerInfoss = dividerInfos as DividerInfo[] ?? dividerInfos.ToArray();
        // With no dividers nothing is split, and the pipe stays as it is.
        if (!dividerInfoss.Any())
        {
            return (new List<SpResultPipe>(), false);
        }
        
        // AddError throws, so any pair of cutters not accepted below aborts the whole division.
        void AddError()
        {
            throw new Exception();
        }
        
        var lineCutterInfos = CreateLineCutterInfos(dividerInfoss, matchingLine);
        
        LineCutterInfo lastCutterInfo = null;

        var resultPipes = new List<SpResultPipe>();

        // Pieces take the matching pipe's layer. A zero-length piece throws.
        void AddResultPipe(Point3d startPoint, Point3d endPoint)
        {
            if (startPoint.IsEqualTo(endPoint))
            {
                AddError();
                return;
            }
            
            var resultPipe = new SpResultPipe(matchingLine.LayerId, startPoint, endPoint);
            resultPipes.Add(resultPipe);
        }
        
        // Example on a pipe of length 10 with CutStart 2, CutEnd 4 and Divide 6: the cutters Start
        // 0, CutStart 2, CutEnd 4, Divde 6 and End 10 give pieces 0-2, 4-6 and 6-10, and 2-4 is
        // left out.
        foreach (var curCuttInfo in lineCutterInfos)
        {
            if (lastCutterInfo == null)
            {
                lastCutterInfo = curCuttInfo;
                continue;
            }

            switch (lastCutterInfo.CutterType)
            {
                case CutterType.Start:
                    switch (curCuttInfo.CutterType)
                    {
                        case CutterType.CutStart:
                        case CutterType.Divde:
                            AddResultPipe(lastCutterInfo.Position, curCuttInfo.Position);
                            break;
                        default:
                            AddError();
                            break;
                    }
                    break;
                case CutterType.End:
                    AddError();
                    break;
                // After a cut start no piece is emitted while the span is open. Only a following
                // End gives a piece from the cut start to the pipe end.
                case CutterType.CutStart:
                    switch (curCuttInfo.CutterType)
                    {
                        case CutterType.CutStart:
                            break;
                        case CutterType.CutEnd:
                            break;
                        case CutterType.Ignore:
                            break;
                        case CutterType.End:
                            AddResultPipe(lastCutterInfo.Position, curCuttInfo.Position);
                            break;  
                        default:
                            AddError();
                            break;
                    }
                    break;
                // From a cut end or a division, the next division, cut start or pipe end closes a
                // piece.
                case CutterType.CutEnd:
                case CutterType.Divde:
                    switch (curCuttInfo.CutterType)
                    {
                        case CutterType.CutStart:
                        case CutterType.Divde:
                        case CutterType.End:
                            AddResultPipe(lastCutterInfo.Position, curCuttInfo.Position);
                            break;
                        default:
                            AddError();
                            break;
                    }
                    break;
                
                // No piece is emitted for the span that follows an Ignore.
                case CutterType.Ignore:
                    break;
            }
            
            lastCutterInfo = curCuttInfo;
        }

        // The flag is true exactly when at least one piece was produced.
        return (resultPipes, resultPipes.Count > 0);
    }
}

/// <summary>
/// Role of a merged connection point. Unassigned is the value before SetDividerTypes runs.
/// </summary>
internal enum DividerType
{
    Unassigned = 0,
    Divide = 1,
    CutStart = 2,
    CutEnd = 3,
    Ignore = 4
}

/// <summary>
/// Role of each point in the pairwise walk. Start and End stand for the pipe's own end points added
/// around the dividers.
/// </summary>
internal enum CutterType
{
    Unassigned = 0,
    Start = 1,
    End = 2,
    CutStart = 3,
    CutEnd = 4,
    Divde = 5,
    Ignore = 6
}
