using System.Windows.Forms;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The characteristic of a flow splitter with its operating point (ForceFlowBranchPictureCreator).
    /// </summary>
    public class ForceFlowBranchView : Control
    {
        public ForceFlowBranchView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public FlowSplitter Branch { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            new ForceFlowBranchPictureCreator(Branch).Paint(e.Graphics, ClientSize);
        }
    }
}
