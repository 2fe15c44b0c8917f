/*
 * Copies the pipe segments and network symbols inside a user-drawn frame to a new spot, where the
 * copies overwrite whatever lies beneath. Execute prompts for a frame and a base point, then
 * builds a preview block that shows a white solid hatch, the clipped lines and symbols, and a
 * dashed outline. The user places that preview. The target area is then cut by the base class, and
 * the copies are added to the drawing. The selection, the base point and the built preview stay in
 * the fields, so later Execute calls skip the prompts and insert the same content again.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;

using System;
using System.Linq;
using System.Windows.Media;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services.WipeOut;

public class EntityWipeOutKopierService : WipeOutKopierService
{
    #region fields

    /// <summary>
    /// Null until the user picks a base point. Copied geometry is stored relative to this point.
    /// </summary>
    private Point3d? _basePoint;
    /// <summary>
    /// A dashed outline of the selected frame, shown in the drawing while the command runs.
    /// </summary>
    private CadPolyLine _boundingBoxMarker;

    private CadBlockReference _cursorCadBlockReference;
    private bool _isFirstUserInput;
    /// <summary>
    /// Holds the copied lines and symbols, shifted by minus the base point, for the final
    /// insertion. The preview block holds the same objects plus the hatch and the outline.
    /// </summary>
    private CadBlock _symbolCadBlock;

    // VSTS 2.0: 6213 CadBlock and CadBlockReference have some drawbacks when Polygons with arcs or circle are part of the block.
    // Not knowing why this happens, I am introducing some class fields to allow for the use of temporary blocks.
    private CadBlock _temporaryCadBlock;
    /// <summary>
    /// The frame in drawing coordinates.
    /// </summary>
    private BoundingBox _userSelectedBoundingBox;

    #endregion fields

    #region ctor

    public EntityWipeOutKopierService(ICadEditor cadEditor) :
        base(cadEditor)
    {
        _isFirstUserInput = true;
    }

    #endregion ctor

    #region public methods

    public bool Execute()
    {
        // Snap mode is forced on for the picks and always restored in finally, even when cleanup
        // rethrows an exception.
        var oldSnapMode = CadEditor.Properties.SnapMode;
        CadEditor.Properties.SnapMode = true;
        try
        {
            if (SelectSourceObjects())
            {
                return TrySmartCopy();
            }
            else
            {
                CleanUp();
                return false;
            }
        }
        catch (Exception)
        {
            CleanUp();
            throw;
        }
        finally
        {
            CadEditor.Properties.SnapMode = oldSnapMode;
        }
    }

    #endregion public methods

    #region private methods

    private bool SelectSourceObjects()
    {
        // Prompting happens only on the first call, or when no base point exists yet. Otherwise
        // the earlier selection is reused unchanged.
        if (_isFirstUserInput || _basePoint == null)
        {
            _isFirstUserInput = false;
        }
        else
        {
            return true;
        }

        // A null result means the frame prompt was cancelled, so no marker or base point is
        // created.
        _userSelectedBoundingBox = CadEditor.UserActions.StartFrameCreation("Erste Ecke", "Zweite Ecke");
        if (_userSelectedBoundingBox == null)
        {
            return false;
        }

        _boundingBoxMarker = _userSelectedBoundingBox.AsPolyLine();
        _boundingBoxMarker.Format = new CadFormat(
            CadApi.CadFormat.CadColors.DarkGrey,
            CadApi.CadFormat.CadLineTypes.DASHED,
            null);
        CadEditor.Drawing.CadObjects.Add(_boundingBoxMarker, true);
        CadEditor.Redraw();

        _basePoint = CadEditor.UserActions.StartOnePointSelection("Basispunkt");
        return _basePoint != null;
    }

    private bool TrySmartCopy()
    {
        if (_cursorCadBlockReference == null)
        {
            _cursorCadBlockReference = CreateBlockReferenceFromInnerElements();
        }

        // A false result means the placement was cancelled. In that case the preview block is
        // removed and the cursor reference is reset.
        if (!CadEditor.UserActions.InsertBlockReferenceOrtho("Block einfügen",
                _cursorCadBlockReference, _basePoint.Value, false))
        {
            CleanUp();
            return false;
        }

        var tempInsertPoint = _cursorCadBlockReference.Position;
        var basis = _basePoint.Value;
        // The source frame is translated from the base point to the chosen position. For example,
        // a frame from (0,0) to (10,5) with base point (2,1), placed at (102,51), gives a target
        // from (100,50) to (110,55).
        var targetBoundingBox = _userSelectedBoundingBox.GetTranslatedBoundingBox(basis, tempInsertPoint);
        // The target is cleared before the copies are added, so the copies are not themselves cut.
        CutElementsUnderBoundingBox(targetBoundingBox);
        InsertTargetGraphicObjects(_cursorCadBlockReference.Position);
        CadEditor.Redraw();
        CleanUpBoxMarker();
        return true;
    }

    /// <summary>
    /// Adds a white hatch as solid hatch property to a given cadBlock.
    /// </summary>
    /// <param name="cadBlock"></param>
    /// <param name="boundingBox"></param>
    private void AddWipeoutHatchToBlock(CadBlock cadBlock, BoundingBox boundingBox)
    {
        var wipeOut = new CadHatch(boundingBox.AsPointArray())
        {
            Format = new CadFormat(CadApi.CadFormat.CadColors.FromSystemColor(Color.FromRgb(255, 255, 255)), null,
            null),
            HatchPattern = "SOLID"
        };
        cadBlock.Add(wipeOut);
    }

    private CadBlockReference CreateBlockReferenceFromInnerElements()
    {
        var containedRohre = EntityRepository
            .GetEntities<RohrsegmentEntity>(_userSelectedBoundingBox);

        var containedRohrnetz = EntityRepository
          .GetEntities(_userSelectedBoundingBox)
          .OfType<RohrnetzEntity>();

        // The frame is moved by minus the base point, which makes the base point the block origin.
        // The reference created below at the base point therefore first overlays the source
        // exactly.
        var temporaryCutBoundingBox = _userSelectedBoundingBox.TransformBy(Matrix3d.Displacement(-_basePoint.Value.GetAsVector()));

        _temporaryCadBlock = new CadBlock();
        AddWipeoutHatchToBlock(_temporaryCadBlock, temporaryCutBoundingBox);

        _symbolCadBlock = new CadBlock();
        foreach (var containedRohr in containedRohre)
        {
            var tempCadLine = CreateTempCadLineFromRohrsegmentEntity(containedRohr, _basePoint.Value);
            var trimmedCadLine = TryTrimCadLineToInBox(tempCadLine, temporaryCutBoundingBox);
            if (trimmedCadLine != null)
            {
                _symbolCadBlock.Add(trimmedCadLine);
                _temporaryCadBlock.Add(trimmedCadLine);
            }
        }

        foreach (var symbol in containedRohrnetz)
        {
            var tempCadLine = CreateTempSymbolFromRohrsegmentEntity(symbol, _basePoint.Value);
            // Symbols are copied only when they lie fully inside the frame. Pipe lines, by
            // contrast, are clipped.
            if (_userSelectedBoundingBox.Contains(symbol.GetBoundingBox()))
            {
                _symbolCadBlock.Add(tempCadLine);
                _temporaryCadBlock.Add(tempCadLine);
            }
        }

        var boundaryBoxCadPolyLine = temporaryCutBoundingBox.AsPolyLine();
        boundaryBoxCadPolyLine.Format = new CadFormat(CadApi.CadFormat.CadColors.DarkGrey,
            CadApi.CadFormat.CadLineTypes.DASHED, null);
        _temporaryCadBlock.Add(boundaryBoxCadPolyLine);
        CadEditor.Drawing.Blocks.Add(_temporaryCadBlock);
        return new CadBlockReference(_temporaryCadBlock, _basePoint.Value, 1.0);
    }

    private void InsertTargetGraphicObjects(Point3d cursorPosition)
    {
        foreach (var graphicObject in _symbolCadBlock.GraphicObjects)
        {
            // Stored coordinates are relative to the base point. For example, a stored line from
            // (1,1) to (6,1) placed at (102,51) becomes (103,52) to (108,52).
            graphicObject.Move(cursorPosition.GetAsVector());
            CadEditor.Drawing.CadObjects.Add(graphicObject, false);
            // The move back keeps the block contents base-relative for a later Execute call.
            graphicObject.Move(-cursorPosition.GetAsVector());
        }
    }

    /// <summary>
    /// Clears the BoxMarker CadPolyLine and temporary Cad-Block, used for the smart copy functionality.
    /// </summary>
    private void CleanUp()
    {
        CleanUpBoxMarker();
        if (_temporaryCadBlock != null)
            CadEditor.Drawing.Blocks.Remove(_temporaryCadBlock);
        // Clearing this makes the next TrySmartCopy rebuild the preview block.
        _cursorCadBlockReference = null;
    }

    private void CleanUpBoxMarker()
    {
        if (_boundingBoxMarker != null)
            CadEditor.Drawing.CadObjects.Erase(_boundingBoxMarker);
    }

    private CadLine TryTrimCadLineToInBox(CadLine cadLine, BoundingBox boundingBox)
    {
        var bbox = cadLine.GetBoundingBox();

        // If line lies completely within the bounding box, it is taken as it is.
        if (boundingBox.Contains(bbox))
        {
            return cadLine;
        }

        // If both borders are within the cadLine, only the part inside the box is kept.
        if (!boundingBox.IsPointInside(cadLine.StartPoint) && !boundingBox.IsPointInside(cadLine.EndPoint))
        {
            // When the line crosses the box, the sorted points are start, entry, exit and end. For
            // example, a line from (-5,2) to (15,2) and the box 0..10 give distances 0, 5, 15 and
            // 20, so the kept part runs from (0,2) to (10,2).
            var points = GetDistanceSortedPoints(cadLine, boundingBox);
            if (points.Length < 3)
            {
                // Fewer than three points means the box edges were not crossed, so the line is
                // left out.
                return null;
            }
            cadLine.StartPoint = points[1];
            cadLine.EndPoint = points[2];
            // The handle is emptied on any line whose endpoints changed.
            cadLine.Handle = string.Empty;
            return cadLine;
        }

        // If a border is within the line segment use the enumeration of the 
        // the Boundingbox for a line to find out which line is interfering
        // with the line segment.
        // Thereby the line segment can be trimmed, until no more box border is
        // interfering.
        foreach (var lineSegment in boundingBox.GetLineSegments())
        {
            var intersectionPoint = lineSegment.IntersectWith(cadLine.LineSegment3d);

            if (intersectionPoint != null)
            {
                // When exactly one end is inside, the outside end is moved to the edge crossing. A
                // line with both ends inside was already returned above.
                if (boundingBox.IsPointInside(cadLine.StartPoint) &&
                    !boundingBox.IsPointInside(cadLine.EndPoint))
                {
                    cadLine.EndPoint = intersectionPoint[0];
                    cadLine.Handle = string.Empty;
                }
                else if (boundingBox.IsPointInside(cadLine.EndPoint) &&
                    !boundingBox.IsPointInside(cadLine.StartPoint))
                {
                    cadLine.StartPoint = intersectionPoint[0];
                    cadLine.Handle = string.Empty;
                }
            }
        }
        return cadLine;
    }

    private CadLine CreateTempCadLineFromRohrsegmentEntity(
        RohrsegmentEntity rohr, Point3d basePoint)
    {
        var originalCadLine = rohr.GetCadObject() as CadLine;

        // The clone keeps the drawing's original line unchanged while it is moved and trimmed.
        var tempCadLine = CloneCadLine(originalCadLine);
        tempCadLine.Move(-basePoint.GetAsVector());
        return tempCadLine;
    }

    private CadBlockReference CloneBlockReference(CadBlockReference orignial)
    {
        var clone = new CadBlockReference()
        {
            LayerID = orignial.LayerID,
            Format = orignial.Format,
            Matrix = orignial.Matrix,
            Handle = orignial.Handle,
            ReferencedBlockName = orignial.ReferencedBlockName,
            ReferencedBlock = orignial.ReferencedBlock
        };
        // Extended data is copied as well as the listed properties.
        clone.AssignXData(orignial);
        return clone;
    }

    private CadGraphicObject CreateTempSymbolFromRohrsegmentEntity(
        RohrnetzEntity symbol, Point3d basePoint)
    {
        var originalCadBlockReference = symbol.GetCadObject() as CadBlockReference;
        var tempCadBlockReference = CloneBlockReference(originalCadBlockReference);
        tempCadBlockReference.Position = originalCadBlockReference.Position;
        tempCadBlockReference.Move(-basePoint.GetAsVector());
        return tempCadBlockReference;
    }

    #endregion private methods
}
