/*
 * Added: the trash of the wizard's main form (written from Handler_Trash, which hands its
 * TrashData through IReceiver_TrashData): an object of a floor dropped here is handed to its floor
 * handler with no receiver, which erases it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public class Ctr_Trash : UserControl, IReceiver_TrashData
    {
        public Ctr_Trash()
        {
            AllowDrop = true;
            BackColor = Color.WhiteSmoke;
            BorderStyle = BorderStyle.FixedSingle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, "Papierkorb", Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public void OnReceiveData(TrashData data)
        {
            Invalidate();
        }

        static GraphicObject_Base FloorObject(DragEventArgs e)
        {
            var go = e.Data.GetData(Ctr_Floor.m_strDragFormat) as GraphicObject_Base;
            return go != null && go.m_floorHandler is Handler_Floor ? go : null;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = FloorObject(e) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            GraphicObject_Base go = FloorObject(e);
            if (go != null)
                go.m_floorHandler.OnReceiveDrop(go, null);
        }
    }
}
