/*
 * Zooms the editor view to the entities named by a set of handle strings. Invalid handles are
 * filtered out, ViewcadTools supplies the combined extents of the entities and the whole document,
 * both are converted into VectorDraw boxes for ZoomService, and the returned zoom corners are
 * converted back to Teigha points for ZoomWindow. The method does nothing when no extents are
 * found or no zoom points result.
 */
using Bricscad.EditorInput;

using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.TeighaExtensions;

using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.BricsCadTools
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Core.CadCtrl;

    public static class EditorExtensions
    {
        public static void ZoomWindowToHandles(this Editor editor, IEnumerable<string> handles)
        {
            // Drop invalid handle strings before the lookup, so only valid handles reach
            // ViewcadTools.
            var handleArray = handles.Where(Talrovel.Core.CadApi.BricsCad.Tools.BricsCadBlockTableTools.IsValidBricsCadDrawingHandle).ToArray();
            var extents    = ViewcadTools.TryGetExtentsFromHandles(editor.Document, handleArray);
            // No extents were found for the handles, so there is nothing to zoom to.
            if (extents == null)
            {
                return;
            }

            var documentExtents = ViewcadTools.GetDocumentExtents(editor.Document);
            var doc1Extent      = new VectorDraw.Geometry.Box(extents.Value.MinPoint.AsVdrawPoint(), extents.Value.MaxPoint.AsVdrawPoint());
            var doc2Extent      = new VectorDraw.Geometry.Box(documentExtents.MinPoint.AsVdrawPoint(), documentExtents.MaxPoint.AsVdrawPoint());

            //get Zoom Points
            var zoomService = new ZoomService(1d);
            var tupleWorldSpaceZoomPoints = zoomService.TryGetZoomPoints(doc1Extent, 1d, 0d, doc2Extent);

            //Zoom to constrainedRegion
            if (tupleWorldSpaceZoomPoints == null)
            {
                return;
            }

            // Item1 is used as the lower corner and Item2 as the upper corner of the zoom window.
            var pntZoom_MIN = tupleWorldSpaceZoomPoints.Item1;
            var pntZoom_MAX = tupleWorldSpaceZoomPoints.Item2;

            ViewcadTools.ZoomWindow(editor, pntZoom_MIN.AsTeighaPoint(), pntZoom_MAX.AsTeighaPoint());
        }
    }
}
