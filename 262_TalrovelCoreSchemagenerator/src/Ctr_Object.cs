/*
 * Added: the symbol palette of the wizard's main form (written from Handler_Object, which hands
 * its ObjectData through IReceiver_ObjectData): the trade's symbols in rows, each to be dragged
 * onto the floor; the symbol's name shows as a tooltip.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Lays the symbols of ObjectData out row by row in 30-pixel cells, as many per row as the
    /// width allows, and maps a mouse point back to the same list index, so painting and hit
    /// testing must share Columns. Hovering over a symbol sets the tooltip, and a left click starts
    /// a copy drag.
    /// </summary>
    public class Ctr_Object : UserControl, IReceiver_ObjectData
    {
        const int m_nCell = 30;
        ObjectData m_Data;
        readonly ToolTip m_toolTip = new ToolTip();
        GraphicObject_Base m_goToolTip;

        public Ctr_Object()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void OnReceiveData(ObjectData data)
        {
            m_Data = data;
            Invalidate();
        }

        int Columns
        {
            // At least 1, so a control narrower than one cell still lays out; a width of 130 gives
            // 4.
            get { return System.Math.Max(1, ClientSize.Width / m_nCell); }
        }

        GraphicObject_Base HitTest(Point pt)
        {
            if (m_Data == null || pt.X >= Columns * m_nCell)
                return null;
            // With 4 columns, the point (65, 35) is row 1, column 2, so index 6; points right of
            // the last whole column were already rejected above.
            int nIndex = pt.Y / m_nCell * Columns + pt.X / m_nCell;
            return nIndex < m_Data.m_ObjectList.Count ? (GraphicObject_Base)m_Data.m_ObjectList[nIndex] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Data == null)
                return;
            int nIndex = 0;
            foreach (GraphicObject_Base go in m_Data.m_ObjectList)
            {
                var rc = new Rectangle(nIndex % Columns * m_nCell + 3, nIndex / Columns * m_nCell + 3, 24, 24);
                Image image = go.IconImage;
                if (image != null)
                    e.Graphics.DrawImage(image, rc);
                e.Graphics.DrawRectangle(Pens.LightGray, rc);
                nIndex++;
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // Columns depends on the width, so a resize re-flows the grid.
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GraphicObject_Base go = HitTest(e.Location);
            // The tooltip is reset only when the hovered symbol changes. The name comes from
            // MyGlobals.g_SymbolData at the object's image index, and no symbol gives empty text.
            if (go != m_goToolTip)
            {
                m_goToolTip = go;
                SymbolData sd = go == null ? null : MyGlobals.g_SymbolData[go.GetImageIndex()];
                m_toolTip.SetToolTip(this, sd == null ? "" : sd.m_strObjName);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            GraphicObject_Base go = HitTest(e.Location);
            if (go != null && e.Button == MouseButtons.Left)
                DoDragDrop(new DataObject(Ctr_Floor.m_strDragFormat, go), DragDropEffects.Copy);
        }
    }
}
