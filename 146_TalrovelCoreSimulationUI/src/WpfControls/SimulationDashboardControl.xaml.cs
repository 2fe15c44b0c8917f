/*
 * Dashboard control whose SimulationViewModel dependency property drives its button set. When the
 * view model is replaced, handlers are moved from the old model and its SimulationCore to the new
 * ones, and the buttons are rebuilt at once. After that, each simulation-root change or
 * simulated-state change rebuilds them again through DashboardItemFactory, which assigns a new
 * collection to DashboardControl.DashboardButtons.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Simulation.UI.WpfControls;

public partial class SimulationDashboardControl : UserControl
{
    public static readonly DependencyProperty SimulationViewModelProperty = DependencyProperty.Register(
        nameof(SimulationViewModel), typeof(SimulationViewModel), typeof(SimulationDashboardControl), new FrameworkPropertyMetadata(default(SimulationViewModel), OnSimulationViewModelChanged));

    public SimulationDashboardControl()
    {
        InitializeComponent();
    }

    public SimulationViewModel SimulationViewModel
    {
        get => (SimulationViewModel)GetValue(SimulationViewModelProperty);
        set => SetValue(SimulationViewModelProperty, value);
    }

    private static void OnSimulationViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SimulationDashboardControl control)
        {
            if (e.OldValue is SimulationViewModel oldSimulationViewModel)
            {
                // Detaching from the old model stops it from rebuilding this dashboard's buttons
                // after it has been replaced.
                oldSimulationViewModel.SimulationCore.SimulatedStateChanged -= control.SimulationCore_SimulatedStateChanged;
                oldSimulationViewModel.SimulationRootChanged -= control.OldSimulationViewModel_SimulationRootChanged;
            }

            if (e.NewValue is SimulationViewModel simulationViewModel)
            {
                // The same SimulationRootChanged handler that is removed from the old model above
                // is attached to the new one here.
                simulationViewModel.SimulationRootChanged += control.OldSimulationViewModel_SimulationRootChanged;
                simulationViewModel.SimulationCore.SimulatedStateChanged += control.SimulationCore_SimulatedStateChanged;
            }

            // This also runs when the new value is null, so the factory is then called with a null
            // view model.
            control.RefreshButtons();
        }
    }

    private void OldSimulationViewModel_SimulationRootChanged(object sender, Symbols.SimulationRootObject e)
    {
        RefreshButtons();
    }

    private void RefreshButtons()
    {
        DashboardControl.DashboardButtons = DashboardItemFactory.CreateDashbordItems(SimulationViewModel);
    }

    private void SimulationCore_SimulatedStateChanged(object sender, EventArgs e)
    {
        RefreshButtons();
    }
}
