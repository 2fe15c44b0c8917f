/*
 * Added: the floor editor of the wizard's main form (written from its callers: Handler_Floor hands
 * its FloorData through IReceiver_FloorData, Handler_AMainForm registers the floor handler that
 * takes the drops). It draws each graphic object of the floor grid at its column and row offset,
 * starts a drag on a click and hands a drop on an object to the registered handler, as the
 * object palette and the trash do.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Draws and edits one floor grid. Painting and hit testing both walk sides 0 and 1 of
    /// XAxisList, then every column and every object in it, and place each object with GetBounds;
    /// an object whose Row is null is neither drawn nor hit. A left click drags the object under
    /// the cursor. A drop on another object goes to the registered IDropReceiver only when that
    /// object's AllowDrop accepts the dragged one. Until OnReceiveData or RegisterDragDropHandler
    /// supplies data, nothing is drawn or hit.
    /// </summary>
    public class Ctr_Floor : UserControl, IReceiver_FloorData
    {
        /// <summary>
        /// The drag data key, shared with the palette and the trash; the drag carries the
        /// GraphicObject_Base itself under this name.
        /// </summary>
        public static readonly string m_strDragFormat = typeof(GraphicObject_Base).FullName;
        const int m_nIconSize = 24;
        const int m_nMargin = 10;
        FloorData m_Data;
        IDropReceiver m_dragDropHandler;

        public Ctr_Floor()
        {
            AllowDrop = true;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void OnReceiveData(FloorData data, bool bRedraw)
        {
            m_Data = data;
            if (bRedraw)
                Invalidate();
        }

        public void RegisterDragDropHandler(FloorData data, IDropReceiver dragDropHandler, bool bRedraw)
        {
            m_Data = data;
            m_dragDropHandler = dragDropHandler;
            if (bRedraw)
                Invalidate();
        }

        /// <summary>
        /// X comes from the column offset and Y from the row offset, each after the margin: a
        /// column offset of 40 and a row offset of 60 give a 24 by 24 box at (50, 70).
        /// </summary>
        Rectangle GetBounds(Column column, GraphicObject_Base go)
        {
            return new Rectangle(m_nMargin + column.m_nxOffSet, m_nMargin + go.Row.m_nyOffSet, m_nIconSize, m_nIconSize);
        }

        /// <summary>
        /// The first object whose box contains the point wins, and side 0 is searched before side
        /// 1, so where boxes overlap the earlier object is returned.
        /// </summary>
        GraphicObject_Base HitTest(Point pt)
        {
            if (m_Data == null)
                return null;
            for (int side = 0; side < 2; side++)
                foreach (Column column in m_Data.XAxisList[side])
                    foreach (GraphicObject_Base go in column.m_nGraphicObjectList)
                        if (go.Row != null && GetBounds(column, go).Contains(pt))
                            return go;
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Data == null)
                return;
            for (int side = 0; side < 2; side++)
                foreach (Column column in m_Data.XAxisList[side])
                    foreach (GraphicObject_Base go in column.m_nGraphicObjectList)
                    {
                        if (go.Row == null)
                            continue;
                        Rectangle rc = GetBounds(column, go);
                        Image image = go.IconImage;
                        if (image != null)
                            e.Graphics.DrawImage(image, rc);
                        e.Graphics.DrawRectangle(go.Selected ? Pens.Red : Pens.LightGray, rc);
                    }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            GraphicObject_Base go = HitTest(e.Location);
            // Both Copy and Move are offered because the floor's drag-over asks for Copy and the
            // trash asks for Move.
            if (go != null && e.Button == MouseButtons.Left)
                DoDragDrop(new DataObject(m_strDragFormat, go), DragDropEffects.Copy | DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var goDrag = e.Data.GetData(m_strDragFormat) as GraphicObject_Base;
            // Drag coordinates are in screen space, so they go through PointToClient before the
            // hit test.
            GraphicObject_Base goDrop = HitTest(PointToClient(new Point(e.X, e.Y)));
            e.Effect = goDrag != null && goDrop != null && goDrop.AllowDrop(goDrag) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var goDrag = e.Data.GetData(m_strDragFormat) as GraphicObject_Base;
            GraphicObject_Base goDrop = HitTest(PointToClient(new Point(e.X, e.Y)));
            // The checks are repeated on drop because the object under the cursor may differ from
            // the last drag-over; with no handler registered the drop is ignored.
            if (goDrag != null && goDrop != null && m_dragDropHandler != null && goDrop.AllowDrop(goDrag))
                m_dragDropHandler.OnReceiveDrop(goDrag, goDrop);
        }
    }
}
