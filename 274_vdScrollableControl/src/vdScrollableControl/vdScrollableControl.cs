// Stand-in for the vdScrollableControl control of VectorDraw (its source is not in this part): a plain
// Windows Forms control holding the drawing view (BaseControl) and the scroll bar / layout tab switches.
using System.Windows.Forms;
using VectorDraw.Professional.Control;

namespace vdScrollableControl
{
    public class vdScrollableControl : UserControl
    {
        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom };
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right };
        private readonly TabControl layoutTab = new TabControl { Dock = DockStyle.Bottom, Height = 22 };

        public vdScrollableControl()
        {
            BaseControl = new vdControl { Dock = DockStyle.Fill };
            Controls.Add(BaseControl);
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            Controls.Add(layoutTab);
        }

        public vdControl BaseControl { get; }

        public void SetShowLayoutTab(bool show) => layoutTab.Visible = show;
        public void SetShowHscroll(bool show) => hScroll.Visible = show;
        public void SetShowVscroll(bool show) => vScroll.Visible = show;

        // The bottom panel holds the layout tabs and the horizontal scroll bar.
        public bool ShowBottomPanel
        {
            get => layoutTab.Visible;
            set => layoutTab.Visible = hScroll.Visible = value;
        }

        public System.Drawing.Size ContextMenuPopupSize { get; set; }
    }
}
