using System.Windows.Forms;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The picture of a valve in the valve dialog (DcsValvePictureCreator); ForceView draws it even when the valve is inactive.
    /// </summary>
    public class DcsValveView : Control
    {
        public DcsValveView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public BaseValve Valve { get; set; }

        public bool ForceView { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Valve != null)
                new DcsValvePictureCreator(Valve).Paint(e.Graphics, ClientSize, ForceView);
        }
    }
}
