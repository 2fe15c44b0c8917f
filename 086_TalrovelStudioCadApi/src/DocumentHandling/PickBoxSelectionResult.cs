/*
 * Holds the outcome of a pick-box selection: the picked entity's handle, the picked point and the
 * document it came from. SelectedObject is not stored. Each read resolves the handle through
 * Drawing.GetObjectByHandle and casts the result, so it needs Drawing and SelectionHandle set
 * first, and the explicit cast throws if the resolved object is not a CadGraphicObject.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    public class PickBoxSelectionResult
    {
        #region fields

        private string _selectionHandle;

        private Point3d _selectedPoint;

        private CadDocument _drawing;

        #endregion

        #region properties

        public CadGraphicObject SelectedObject
        {
            get { return (CadGraphicObject)this.Drawing.GetObjectByHandle(this.SelectionHandle); }
        }

        public string SelectionHandle
        {
            get { return this._selectionHandle; }
            set { this._selectionHandle = value; }
        }

        public Point3d SelectedPoint
        {
            get { return this._selectedPoint; }
            set { this._selectedPoint = value; }
        }

        public CadDocument Drawing
        {
            get { return this._drawing; }
            set { this._drawing = value; }
        }

        #endregion

        public PickBoxSelectionResult(string selectionHandle, Point3d selectedPoint, CadDocument drawing)
        {
            this.SelectionHandle = selectionHandle;
            this.SelectedPoint = selectedPoint;
            this.Drawing = drawing;
        }
    }
}
