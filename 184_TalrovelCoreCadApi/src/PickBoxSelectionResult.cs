/*
 * Holds the result of a pick-box selection: the picked handle, the point and the drawing.
 * SelectedObject looks the object up through the drawing's CadObjects on every read. It is not
 * cached, so it reflects the drawing as it is at that moment.
 */
using Teigha.Geometry;

namespace Talrovel.Core.CadApi {
    public class PickBoxSelectionResult {
        
        public PickBoxSelectionResult(string selectionHandle, Point3d selectedPoint, IDrawing drawing) {
            SelectionHandle = selectionHandle;
            SelectedPoint = selectedPoint;
            Drawing = drawing;
        }
        
        public GraphicPrimitives.CadGraphicObject SelectedObject { 
            get {
                return this.Drawing.CadObjects.GetCadObject(SelectionHandle);
            }
        }
        public string SelectionHandle { get; set; }
        public Point3d SelectedPoint { get; set; }

        public IDrawing Drawing { get; set; }

    }
}
