/*
 * Hosts an empty grid and does nothing beyond loading its XAML.
 */
using Talrovel.Material.TechnicalData.Pumpen;
using System.Windows.Controls;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    public partial class OperationPointControl : UserControl
    {
        public OperationPointControl()
        {
            InitializeComponent();
        }
    }
}
