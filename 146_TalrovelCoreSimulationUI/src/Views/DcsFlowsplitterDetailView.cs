using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The flow splitters of a flow path: the list of splitters, and for the chosen one its
    /// schematic with flows and pressure losses (ForceFlowBranchDetailPictureCreator).
    /// </summary>
    public class DcsFlowsplitterDetailView : Form
    {
        private readonly ListBox _splitters = new ListBox { Dock = DockStyle.Left, Width = 180 };
        private readonly Panel _picture = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };

        public DcsFlowsplitterDetailView(Flowpath flowpath)
        {
            Text = flowpath.Id;
            ClientSize = new Size(780, 420);
            StartPosition = FormStartPosition.CenterParent;

            _splitters.Items.AddRange(flowpath.ForceFlowBranches.Cast<object>().ToArray());
            _splitters.DisplayMember = nameof(FlowSplitter.Id);
            _splitters.SelectedIndexChanged += (s, e) => _picture.Invalidate();
            _picture.Paint += (s, e) => new ForceFlowBranchDetailPictureCreator(_splitters.SelectedItem as FlowSplitter).Paint(e.Graphics, _picture.ClientSize);
            _picture.Resize += (s, e) => _picture.Invalidate();

            Controls.Add(_picture);
            Controls.Add(_splitters);
            if (_splitters.Items.Count > 0)
                _splitters.SelectedIndex = 0;
        }
    }
}
