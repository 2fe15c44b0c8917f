/*
 * Collects room outline points on layer DEND_RAUM: a first two-point pick, then rubber-band picks
 * from the last point, each shown as a temporary CadLine. The outline closes when the user picks
 * the start point again within 0.01 or stops with at least three points. The temporary lines are
 * then erased and one CadPolyLine is added, with the layer change scoped to a
 * RestoreDrawingLayerSection.
 */
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddPlanRoomFunction : DrawingFunction
    {
        private const string RoomLayer = "DEND_RAUM";
        private readonly Tolerance _tolereance = new Tolerance(0.01, 0.01);
        /// <summary>
        /// Preview lines drawn so far; the list is recreated on each run, and every exit from the
        /// loop erases them.
        /// </summary>
        private List<CadLine> _tempCadLines;

        public AddPlanRoomFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        private void RemoveTempLines()
        {
            foreach (var tempCadLine in _tempCadLines) Drawing.CadObjects.Erase(tempCadLine);
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            using (new RestoreDrawingLayerSection(Drawing))
            {
                Drawing.Layers.ActiveLayer = Drawing.Layers[RoomLayer];

                var points = new List<Point3d>();

                Point3d? anchor = null;
                Point3d? lastPoint = null;
                _tempCadLines = new List<CadLine>();
                while (true)
                {
                    CadLine nextLine;
                    if (!points.Any())
                    {
                        nextLine = CadEditor.UserActions.StartTwoConnectedPointSelection("Nächster Punkt?",
                            RoomLayer, null);

                        if (nextLine == null)
                        {
                            RemoveTempLines();
                            return DrawingFunctionReturnValue.Cancel;
                        }

                        // The first pick yields two points. The anchor is added here, and the end
                        // point is added after the branch.
                        anchor = nextLine.StartPoint;
                        lastPoint = nextLine.EndPoint;
                        points.Add(anchor.Value);
                    }
                    else
                    {
                        if (lastPoint == null)
                            continue;

                        var next = CadEditor.UserActions.StartOnePointRubberBandSelection("Nächster Punkt?",
                            lastPoint.Value);

                        // Stopping while only the first line exists cancels.
                        if (next == null && points.Count < 3)
                        {
                            RemoveTempLines();
                            return DrawingFunctionReturnValue.Cancel;
                        }

                        // Stopping with three or more points, or picking the anchor again, closes
                        // the outline by repeating the anchor; for example, A, B, C and then stop
                        // gives A, B, C, A.
                        if (next == null || next.Value.IsEqualTo(anchor.Value, _tolereance))
                        {
                            points.Add(anchor.Value);
                            RemoveTempLines();
                            break;
                        }

                        nextLine = new CadLine(lastPoint.Value, next.Value);

                        lastPoint = next;
                    }

                    points.Add(lastPoint.Value);
                    // Preview lines get the room layer and are removed again before the final
                    // polyline is added.
                    nextLine.LayerID = RoomLayer;
                    _tempCadLines.Add(nextLine);

                    Drawing.CadObjects.Add(nextLine);
                }

                // A closed outline needs at least four entries. Picking the anchor right after the
                // first line gives A, B, A, which is rejected.
                if (points.Count < 4) return DrawingFunctionReturnValue.Cancel;
                var poly = new CadPolyLine(points.ToArray()) {LayerID = RoomLayer};
                Drawing.CadObjects.Add(poly);
            }

            return DrawingFunctionReturnValue.Success;
        }
    }
}
