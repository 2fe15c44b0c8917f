using System.Windows.Controls;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Ui.ViewModels;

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

    /// <summary>
    /// The result whose tiles the dashboard shows (the simulation report renders it so).
    /// </summary>
    public IStrategyResult StrategyResult
    {
        get => _strategyResult;
        set
        {
            _strategyResult = value;
            DataContext = DashboardItemFactory.CreateDashboardItems(value);
        }
    }

    private IStrategyResult _strategyResult;
}
