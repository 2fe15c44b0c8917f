using System.Windows.Forms;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The temperatures along a flow path with inliner sections (DcsInlinerPictureCreator).
    /// </summary>
    public class DcsInlinerView : Control
    {
        public DcsInlinerView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Flowpath Flowpath { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            new DcsInlinerPictureCreator(Flowpath).PaintThermLine(e.Graphics, ClientSize);
        }
    }
}
