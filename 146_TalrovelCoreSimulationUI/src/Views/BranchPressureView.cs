using System.Windows.Forms;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The pressure line through the ring of a flow splitter (BranchPictureCreator).
    /// </summary>
    public class BranchPressureView : Control
    {
        public BranchPressureView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public FlowSplitter Branch { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            new BranchPictureCreator(Branch).PaintPressureLine(e.Graphics, ClientSize);
        }
    }
}
