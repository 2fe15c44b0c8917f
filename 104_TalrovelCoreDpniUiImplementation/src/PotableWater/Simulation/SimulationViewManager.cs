/*
 * Creates the simulation views of the drinking-water trade UI on the simulation top-level view
 * model: the circulation views (146) on its SimulationCoreViewModel, the LORRIVAN views (288) on its
 * selection. Every view is valid once the trade is calculated.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Simulation.UI;
using Talrovel.Core.Simulation.UI.WpfControls;
using Talrovel.Lorrivan.Simulation.Ui.Views;
using SimulationDashboardControl = Talrovel.Core.Simulation.UI.WpfControls.SimulationDashboardControl;
using LorrivanSimulationDashboardControl = Talrovel.Lorrivan.Simulation.Ui.Views.SimulationDashboardControl;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation
{
    /// <summary>
    /// Maps each control id of the drinking-water simulation UI to a factory. Every call of a
    /// factory builds a new control and binds it, so one id can produce several independent
    /// controls.
    /// </summary>
    public class SimulationViewManager
    {
        private readonly SimulationTopLevelViewModel _viewModel;
        private readonly DpniPotableWater _dpniPotableWater;
        /// <summary>
        /// Filled once in the constructor. GetControlInformation answers ids not listed here with
        /// an empty control.
        /// </summary>
        private readonly Dictionary<ControlId, Func<UIElement>> _controlFactories;

        public SimulationViewManager(SimulationTopLevelViewModel viewModel, DpniPotableWater dpniPotableWater, DpniUiBase dpniUi)
        {
            _viewModel = viewModel;
            _dpniPotableWater = dpniPotableWater;
            // Most entries bind to Core, which each lambda reads when it runs. A control built
            // later therefore follows a replaced core view model, while an existing control keeps
            // the source it was bound to. The water change sequences bind to the top-level view
            // model through Selection paths instead, so they follow selection changes. The core
            // dashboard gets Core assigned once, without a binding.
            _controlFactories = new Dictionary<ControlId, Func<UIElement>>
            {
                { DpniPotableWaterControls.SimulationMainControl, CreateMainControl },
                { DpniPotableWaterControls.SimulationSectionTable, () => Bind(new SectionControl(), Core,
                    (SectionControl.SectionsProperty, nameof(SimulationViewModel.Sections)),
                    (SectionControl.SelectedSectionProperty, nameof(SimulationViewModel.SelectedSection))) },
                { DpniPotableWaterControls.SimulationCirculation, () => Bind(new CirculationViewControl(), Core,
                    (CirculationViewControl.ManufacturerRepositoryProperty, nameof(SimulationViewModel.ManufacturerRepository)),
                    (CirculationViewControl.MaterialRepositoryProperty, nameof(SimulationViewModel.MaterialRepository)),
                    (CirculationViewControl.SelectedBoilerProperty, nameof(SimulationViewModel.SelectedBoiler)),
                    (CirculationViewControl.SelectedFlowpathProperty, nameof(SimulationViewModel.SelectedFlowpath)),
                    (CirculationViewControl.SelectedSymbolProperty, nameof(SimulationViewModel.SelectedSymbol))) },
                { DpniPotableWaterControls.SimulationTemperatureDiagram, () => Bind(new TemperatureControl(), Core,
                    (TemperatureControl.SelectedFlowpathProperty, nameof(SimulationViewModel.SelectedFlowpath)),
                    (TemperatureControl.SelectedSectionProperty, nameof(SimulationViewModel.SelectedSection))) },
                { DpniPotableWaterControls.SimulationInlinerTemperatureDiagram, () => Bind(new TemperatureInlinerControl(), Core,
                    (TemperatureInlinerControl.SelectedFlowpathProperty, nameof(SimulationViewModel.SelectedFlowpath))) },
                { DpniPotableWaterControls.SimulationPressureLine, () => Bind(new PressureControl(), Core,
                    (PressureControl.SelectedFlowpathProperty, nameof(SimulationViewModel.SelectedFlowpath))) },
                { DpniPotableWaterControls.SimulationDashboard, () => new SimulationDashboardControl { SimulationViewModel = Core } },
                { DpniPotableWaterControls.SimulationLogBox, () => Bind(new ListBox(), Core,
                    (ItemsControl.ItemsSourceProperty, nameof(SimulationViewModel.Messages))) },
                { DpniPotableWaterControls.SimulationSymbolView, () => Bind(new SimulationSymbolControl(), Core,
                    (SimulationSymbolControl.SelectedSymbolProperty, nameof(SimulationViewModel.SelectedSymbol))) },
                { DpniPotableWaterControls.SimulationMeasurePointlView, () => Bind(new MeasurePointListControl(), Core,
                    (MeasurePointListControl.SimulationRootProperty, nameof(SimulationViewModel.SelectedSimulationRootObject))) },
                { DpniPotableWaterControls.LorrivanWaterChangeSequencesControl, () => Bind(new WaterChangeSequencesControl(), _viewModel,
                    (WaterChangeSequencesControl.FlushingResultsProperty, "Selection.FlushingResults"),
                    (WaterChangeSequencesControl.SelectedFlushingResultProperty, "Selection.SelectedFlushingStepResult"),
                    (WaterChangeSequencesControl.FlushingResultsDictionariesProperty, "Selection.SimulationResult.FlushingResultsDictionaries"),
                    (WaterChangeSequencesControl.AdditionalColumnsProperty, nameof(SimulationTopLevelViewModel.AdditionalColumns))) },
                { DpniPotableWaterControls.LorrivanSimulationDashboard, CreateLorrivanDashboard },
            };
        }

        /// <summary>
        /// Read anew on every access and never cached.
        /// </summary>
        private SimulationViewModel Core => _viewModel.SimulationCoreViewModel;

        /// <summary>
        /// The LORRIVAN section table, circulation systems, draw-off point details and temperature
        /// curve have no view in any part: they get no control and are never valid.
        /// </summary>
        public DpniControlInformation GetControlInformation(ControlId controlId)
        {
            // The validity check runs each time it is asked and compares the enum values, so
            // Calculated and every project state ordered after it count as valid. An unknown id
            // gets a factory returning null and a check that is always false.
            return _controlFactories.TryGetValue(controlId, out var factory)
                ? new DpniControlInformation(factory, () => _dpniPotableWater.ProjectState >= ProjectState.Calculated)
                : new DpniControlInformation(() => null, () => false);
        }

        /// <summary>
        /// Builds the top-level view. Its selector lists the simulation objects and keeps the
        /// selected object in step with the view model. Its content is a main control holding Core
        /// as read at this moment.
        /// </summary>
        private UIElement CreateMainControl()
        {
            var control = new SimulationTopLevelControl { DataContext = _viewModel };
            control.Selector.DisplayMemberPath = nameof(SimulationObject.Name);
            // In WPF, Selector.SelectedItem binds two-way by default, so BindingMode.Default here
            // lets a pick in the selector write SelectedObject back.
            Bind(control.Selector, _viewModel,
                (ItemsControl.ItemsSourceProperty, nameof(SimulationTopLevelViewModel.SimulationObjects)),
                (System.Windows.Controls.Primitives.Selector.SelectedItemProperty, nameof(SimulationTopLevelViewModel.SelectedObject)));
            control.ContentControl.Content = new SimulationMainControl { ViewModel = Core };
            return control;
        }

        /// <summary>
        /// Recomputes the dashboard items whenever the top-level view model reports a new
        /// StrategyResult. With no result, the DataContext is cleared to null.
        /// </summary>
        private UIElement CreateLorrivanDashboard()
        {
            var control = new LorrivanSimulationDashboardControl();
            void Refresh() => control.DataContext = _viewModel.StrategyResult == null
                ? null
                : Talrovel.Lorrivan.Simulation.Ui.ViewModels.DashboardItemFactory.CreateDashboardItems(_viewModel.StrategyResult);
            _viewModel.PropertyChanged += (s, e) =>
            {
                // Other property changes are ignored, so the items are rebuilt only for a new
                // strategy result.
                if (e.PropertyName == nameof(SimulationTopLevelViewModel.StrategyResult))
                    Refresh();
            };
            // Runs once now, so a result already present before the first change notification is
            // shown.
            Refresh();
            return control;
        }

        /// <summary>
        /// Applies each (property, path) pair as a binding on source and returns the same control.
        /// This lets the dictionary entries build, bind and return a control in one expression.
        /// With no pairs, the control is returned unbound.
        /// </summary>
        private static T Bind<T>(T control, object source, params (DependencyProperty Property, string Path)[] bindings) where T : FrameworkElement
        {
            foreach (var (property, path) in bindings)
            {
                // BindingMode.Default leaves the direction to each dependency property's metadata.
                // A dotted path such as Selection.FlushingResults is resolved step by step from
                // the source.
                control.SetBinding(property, new Binding(path) { Source = source, Mode = BindingMode.Default });
            }

            return control;
        }
    }
}
