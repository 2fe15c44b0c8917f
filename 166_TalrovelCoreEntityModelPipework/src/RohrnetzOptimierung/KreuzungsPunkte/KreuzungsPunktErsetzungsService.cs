/*
 * Turns a crossing of four pipe lines into a small bypass. Both ReplaceCrossingPoint overloads
 * first validate: the segments must resolve to exactly four CAD lines, and the first two lines, in
 * the order CadLineInfos gives them, must each be at least MinFaseLenght long. If that holds,
 * lines one and two get their start points moved by FaseDistance along their own direction, lines
 * three and four are re-attached to those moved starts, and two new lines joined at an offset
 * corner point link the moved starts of lines one and two. IsValidCrossingPoint runs only the
 * validation and changes nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;

public class KreuzungsPunktErsetzungsService
{
    private const double FaseDistance = 0.1d;
    /// <summary>
    /// Larger than FaseDistance, so after a start point is moved by 0.1 at least 0.02 of the line
    /// remains.
    /// </summary>
    private const double MinFaseLenght = 0.12;

    public bool IsValidCrossingPoint(IDrawing cadDocument, IEnumerable<Hydraulic.Bauteile.Einbauteile.PipeSegment> pipeSegments)
    {
        // The collected handles are discarded; only the validity result is returned.
        return TryGetValidConnectedCadLinesFromCrossingPoint(cadDocument,

            pipeSegments.Select(p => p.ObjectId),
            out IEnumerable<CadHandle>? _);
    }

    public void ReplaceCrossingPoint(IDrawing cadDocument, IEnumerable<Hydraulic.Bauteile.Einbauteile.PipeSegment> pipeSegments)
    {
        IEnumerable<string>
            pipeSegmentObjIds =
                pipeSegments.Select(p => p
                    .
                    ObjectId);
        if
            (TryGetValidConnectedCadLinesFromCrossingPoint(cadDocument,
                 pipeSegmentObjIds,
                 out
                 IEnumerable<CadHandle>?
                     crossingLineHandles))
        {
            CadLineInfos cadLineInfos = CreateCadlineInfosFromCrossingLines(crossingLineHandles);
            CreateUmgehungsLeitungen(cadDocument, cadLineInfos);
        }
    }


    private bool TryGetValidConnectedCadLinesFromCrossingPoint(IDrawing
        cadDocument, IEnumerable<string> pipeSegmentObjectIds, out IEnumerable<CadHandle>?
        lineHandles)

    {
        ICadEntityRepository entityRepository = cadDocument.GetEntityRepository();
        // Each object id is cast to a CadHandle and looked up; ids without a matching
        // RohrsegmentEntity are dropped, which changes the count checked later.
        RohrsegmentEntity[] pipes = pipeSegmentObjectIds.Select(objectId => entityRepository.GetEntity<RohrsegmentEntity>((CadHandle)objectId))
            .Where(p => p != null)
            .ToArray()!;
        return TryGetValidConnectedCadLinesFromCrossingPoint(pipes, cadDocument,
            out
                lineHandles);
    }

    public void ReplaceCrossingPoint(IDrawing cadDocument, IEnumerable<RohrsegmentEntity> pipeSegments)
    {
        if
            (TryGetValidConnectedCadLinesFromCrossingPoint(pipeSegments,
                 cadDocument,
                 out
                     IEnumerable<CadHandle>
                         crossingLineHandles))
        {
            CadLineInfos cadLineInfos = CreateCadlineInfosFromCrossingLines(crossingLineHandles);
            CreateUmgehungsLeitungen(cadDocument, cadLineInfos);
        }
    }

    private bool
        TryGetValidConnectedCadLinesFromCrossingPoint(IEnumerable<RohrsegmentEntity> pipeSegments, IDrawing
            cadDocument,
            out IEnumerable<CadHandle>? lineHandles)
    {
        List<CadHandle> crossingLineHandles = new List<CadHandle>();
        List<CadLine> cadLines = new List<CadLine>();
        foreach (RohrsegmentEntity pipeSegmentEntity in pipeSegments)
        {
            // Each segment's CAD object is used as a CadLine, and its handle is what later steps
            // work with.
            CadLine line = (pipeSegmentEntity.GetCadObject() as CadLine)!;
            cadLines.Add(line!);
            crossingLineHandles.Add(line.Handle);
        }

        // The handles are handed out even when validation fails below.
        lineHandles = crossingLineHandles;

        // Only a crossing of exactly four lines is handled; three or five lines return false.
        if (crossingLineHandles.Count != 4)
        {
            return false;
        }

        CadLineInfos cadLineInfos = CreateCadlineInfosFromCrossingLines(crossingLineHandles);
        cadLineInfos.CreateInfos(cadDocument);
        // Only the first two lines are shortened in the rebuild, so only their lengths need to
        // exceed the minimum.
        if (cadLineInfos.Infos[0].LineSegment3D.Length < MinFaseLenght ||
            cadLineInfos.Infos[1].LineSegment3D.Length < MinFaseLenght)
        {
            return false;
        }

        return true;
    }


    private CadLineInfos
        CreateCadlineInfosFromCrossingLines(IEnumerable<CadHandle> crossingLineHandles)
    {
        CadLineInfos cadLineInfos = new CadLineInfos();
        foreach (CadHandle handle in crossingLineHandles!)
        {
            cadLineInfos.AddCadLine(handle);
        }

        return cadLineInfos;
    }

    private void CreateUmgehungsLeitungen(IDrawing cadDocument, CadLineInfos cadLineInfos)
    {
        // Line information is built afresh from the handles, so it reflects the lines as they are
        // at this moment.
        cadLineInfos.CreateInfos(cadDocument);

        CadLineInfo cadLineInfo1 = cadLineInfos.Infos[0];
        Teigha.Geometry.Vector3d normal1 = cadLineInfo1.Vector.GetNormal();
        CadLine? cadLine1 = cadLineInfo1.Cadline;
        // GetNormal gives a unit vector, so the start moves exactly 0.1 along line one's direction
        // while its end point stays put.
        Teigha.Geometry.Point3d point = cadLineInfo1.LineSegment3D.StartPoint + normal1 * FaseDistance;
        Teigha.Geometry.Point3d endPoint = cadLineInfo1.LineSegment3D.EndPoint;
        cadLine1.SetPoints(point,
            endPoint);
        cadDocument.CadObjects.Update(cadLine1);

        CadLineInfo cadLineInfo2 = cadLineInfos.Infos[1];
        CadLine? cadLine2 = cadLineInfo2.Cadline;
        Teigha.Geometry.Vector3d normal2 = cadLineInfo2.Vector.GetNormal();
        point = cadLineInfo2.LineSegment3D.StartPoint + normal2 * FaseDistance;
        endPoint = cadLineInfo2.LineSegment3D.EndPoint;
        cadLine2.SetPoints(point,
            endPoint);
        cadDocument.CadObjects.Update(cadLine2);

        CadLineInfo cadLineInfo3 = cadLineInfos.Infos[2];
        CadLine? cadLine3 = cadLineInfo3.Cadline;
        // Line three is attached to line one's start after it was moved, so line one must be
        // updated before this step; line four follows line two in the same way.
        point = cadLine1.StartPoint;
        endPoint = cadLineInfo3.LineSegment3D.EndPoint;
        cadLine3.SetPoints(point,
            endPoint);
        cadDocument.CadObjects.Update(cadLine3);

        CadLineInfo cadLineInfo4 = cadLineInfos.Infos[3];
        CadLine? cadLine4 = cadLineInfo4.Cadline;
        point = cadLine2.StartPoint;
        endPoint = cadLineInfo4.LineSegment3D.EndPoint;
        cadLine4.SetPoints(point,
            endPoint);
        cadDocument.CadObjects.Update(cadLine4);

        // The corner point is line one's new start moved 0.1 along line two's direction; the two
        // new lines run from line one's start to it and from it to line two's start.
        Teigha.Geometry.Point3d startPoint = cadLine1.StartPoint + normal2 * FaseDistance;
        // Both new lines take format and layer from line one.
        CadLine newCadLine = new CadLine(cadLine1.StartPoint, startPoint)
        {
            Format = cadLine1.Format,
            LayerID = cadLine1.LayerID
        };
        cadDocument.CadObjects.Add(newCadLine);

        newCadLine = new CadLine(startPoint, cadLine2.StartPoint)
        {
            Format = cadLine1.Format,
            LayerID = cadLine1.LayerID
        };
        cadDocument.CadObjects.Add(newCadLine);
    }
}
