using System.Windows.Controls;

namespace Talrovel.Lorrivan.Simulation.Ui.Views;

/// <summary>
/// The dashboard of a simulation result: the tiles of DashboardItemFactory.
/// </summary>
public partial class SimulationDashboardControl : UserControl
{
    public SimulationDashboardControl()
    {
        InitializeComponent();
    }
}
