/*
 * Code-behind that only loads the XAML layout: a list box on the left and a content area on the
 * right.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation
{
    /// <summary>
    /// Interaction logic for SimulationTopLevelControl.xaml
    /// </summary>
    public partial class SimulationTopLevelControl : UserControl
    {
        public SimulationTopLevelControl()
        {
            InitializeComponent();
        }
    }
}
