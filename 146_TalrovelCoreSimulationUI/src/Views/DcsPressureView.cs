using System.Windows.Forms;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The pressure line of a flow path (DcsFlpPictureCreator).
    /// </summary>
    public class DcsPressureView : Control
    {
        public DcsPressureView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Flowpath Flowpath { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            new DcsFlpPictureCreator(Flowpath).PaintPressureLine(e.Graphics, ClientSize);
        }
    }
}
