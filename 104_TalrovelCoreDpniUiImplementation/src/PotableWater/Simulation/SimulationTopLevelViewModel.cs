/*
 * Lists the circulation and tap-extraction simulation containers as selectable objects and pushes
 * the selected one's result into the shared views. When either simulation starts, the whole list
 * is rebuilt from both simulations, and the selection stays at the same position where it can. A
 * computed result refreshes the display only if it belongs to the selected container. Selecting a
 * circulation container hands its boiler to SimulationCoreViewModel; selecting a tap-extraction
 * container writes its network, hydraulic map and result into the shared LorrivanSelection. When the
 * core view model changes its root, the matching circulation entry becomes the selection, so both
 * views stay in step.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Imaging;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Common.Threading;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation;
using Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Selections;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.SelectionModel;
using Talrovel.Lorrivan.Simulation.Ui.ViewModels;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation
{
    public class SimulationTopLevelViewModel : INotifyPropertyChanged
    {
        private readonly DpniPotableWater _dpniPotableWater;
        private readonly LorrivanDpniSelection _lorrivanDpniSelection;

        /// <summary>
        /// Position of the selection before the last rebuild: -1 until the first rebuild, 0 when
        /// nothing was selected, and -1 when the selected object was no longer in the list.
        /// </summary>
        private int _indexOfOldSelection = -1;

        private SimulationObject? _selectedObject;
        private SimulationObject[] _simulationObjects;

        /// <summary>
        /// Adds one extra list column whose values are bound to the "Flowpaths" entry of each
        /// flushing step's dynamic data.
        /// </summary>
        public AdditionalColumnInfo[] AdditionalColumns { get; } = new[]
        {
            new AdditionalColumnInfo(1, Resources.WaterExtraction_Column_FlowPaths, "Flowpaths")
        };

        public SimulationTopLevelViewModel(DpniPotableWater dpniPotableWater, LorrivanDpniSelection lorrivanDpniSelection)
        {
            _dpniPotableWater = dpniPotableWater;
            _lorrivanDpniSelection = lorrivanDpniSelection;
            SimulationCoreViewModel = new SimulationViewModel(_dpniPotableWater.Simulation.SimulationCore, _dpniPotableWater.DpniProductData.MaterialRepository, _dpniPotableWater.DpniProductData.ManufacturerRepository);
            SimulationCoreViewModel.SimulationRootChanged += SimulationCoreViewModel_SimulationRootChanged;

            // Both simulations feed the same handlers: a start of either rebuilds the combined
            // list, and a computed result of either refreshes the selection if it matches.
            var lorrivanSimulation = dpniPotableWater.LorrivanSimulation;
            lorrivanSimulation.LorrivanSimulationStart += (s, e) => { Refresh(); };
            lorrivanSimulation.LorrivanSimulationResultComputed += (sender, _) => { OnSimulationResultComputed(sender); };

            var circulationSimulation = dpniPotableWater.Simulation;
            circulationSimulation.SimulationStart += (s, e) => { Refresh(); };
            circulationSimulation.SimulationResultComputed += (sender, _) => { OnSimulationResultComputed(sender); };

            // Reset containers
            dpniPotableWater.ProjectStateChanged += (sender, e) =>
            {
                // Calculated states keep the list; any lower state empties it and
                // leaves the selection field as it is.
                if (e.NewState >= ProjectState.Calculated)
                {
                    return;
                }

                var oldObjects = SimulationObjects;
                SimulationObjects = [];
                foreach (var o in oldObjects)
                {
                    o.Dispose();
                }
            };
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public event EventHandler? SelectedObjectChanged;

        public SimulationObject? SelectedObject
        {
            get => _selectedObject;
            set => OnSelectedObjectChanged(value);
        }

        public LorrivanSelection Selection => _lorrivanDpniSelection.Selection;

        public SimulationViewModel SimulationCoreViewModel { get; }

        public SimulationObject[] SimulationObjects
        {
            get => _simulationObjects ?? [];
            private set
            {
                // This is a reference comparison, so assigning any new array raises
                // PropertyChanged even when its content is the same.
                if (value == _simulationObjects)
                {
                    return;
                }

                _simulationObjects = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read from the shared selection, so it changes whenever UpdateSimulationResult loads a
        /// result; OnSelectedObjectChanged raises its change notification.
        /// </summary>
        public IStrategyResult? StrategyResult => Selection.SimulationResult?.StrategyResult;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Picks the list icon from the container type: a boiler for circulation, a tap for tap
        /// extraction, and none for any other container.
        /// </summary>
        private BitmapImage? GetImage(ISimulationContainer simulationContainer)
        {
            return simulationContainer switch
            {
                CirculationSimulationContainer _ => new BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Dpni.Ui.Implementation;component/Images/Boiler.png", UriKind.Absolute)),
                LorrivanStrategyNetworkContainer _ => new BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Dpni.Ui.Implementation;component/Images/water_tap.png", UriKind.Absolute)),
                _ => null
            };
        }

        /// <summary>
        /// Applies a new selection. Assigning the same object again only redraws its result and
        /// notifies StrategyResult, without raising selection events, which is how
        /// OnSimulationResultComputed shows a recomputed result. Null
        /// is accepted once the selected object is gone from SimulationObjects, for example after a
        /// rebuild.
        /// </summary>
        private void OnSelectedObjectChanged(SimulationObject? newValue)
        {
            if (newValue == null && SimulationObjects.Contains(_selectedObject))
            {
                // If no object is currently selected and we already have a selection,
                // block the selection changed to null.
                return;
            }

            if (_selectedObject == newValue)
            {
                RefreshUiWithSelectedObject();
                OnPropertyChanged(nameof(StrategyResult));
                return;
            }

            _selectedObject = newValue;

            // The display is updated before the notifications so that listeners reading
            // StrategyResult already see the new selection's result.
            RefreshUiWithSelectedObject();
            OnPropertyChanged(nameof(SelectedObject));
            SelectedObjectChanged?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof(StrategyResult));
        }

        private void OnSimulationResultComputed(object? sender)
        {
            // When the currently selected simulation is calculated, we want to
            // refresh the displayed result.
            var computedContainer = (ISimulationContainer) sender;
            ThreadingHelper.InvokeInUiThread(() =>
            {
                // Results for containers that are not selected are ignored here; they are loaded
                // when that container is selected later.
                if (SelectedObject?.SimulationContainer == null || SelectedObject.SimulationContainer != computedContainer)
                {
                    return;
                }

                OnSelectedObjectChanged(SelectedObject);
            });
        }

        /// <summary>
        /// Replaces the list with fresh objects and reselects by position. Example: with the third
        /// of four objects selected and five new containers, the third new object is selected; with
        /// only two new containers, the first is selected instead.
        /// </summary>
        private void OnSimulationStart(ISimulationContainer[] containers)
        {
            ThreadingHelper.InvokeInUiThread(() =>
            {
                var oldObjects = SimulationObjects.ToArray();
                _indexOfOldSelection = SelectedObject != null ? SimulationObjects.ToList().IndexOf(SelectedObject) : 0;
                // The shared network and map are cleared so that no result of the old containers
                // stays visible; selecting a tap-extraction container sets them again.
                Selection.Network = null;
                Selection.Map = null;
                SimulationObjects = containers
                    .Select(c => new SimulationObject(c.Name, GetImage(c), c))
                    .Cast<SimulationObject>()
                    .ToArray();
                if (_indexOfOldSelection >= 0 && SimulationObjects.Length > _indexOfOldSelection)
                {
                    SelectedObject = SimulationObjects[_indexOfOldSelection];
                }
                else
                {
                    SelectedObject = SimulationObjects.FirstOrDefault();
                }

                // Dispose old objects.
                foreach (var o in oldObjects)
                {
                    // Disposal comes last, after the selection has moved to an object of the new
                    // list.
                    o.Dispose();
                }
            });
        }

        /// <summary>
        /// Circulation containers come first and tap-extraction containers after them, so list
        /// positions follow that order.
        /// </summary>
        private void Refresh()
        {
            var circulationContainers = _dpniPotableWater.Simulation.GetContainers();
            var entnahmeContainers = _dpniPotableWater.LorrivanSimulation.GetLorrivanContainers();
            OnSimulationStart(circulationContainers.Concat(entnahmeContainers).ToArray());
        }

        private void RefreshUiWithSelectedObject()
        {
            switch (_selectedObject?.SimulationContainer)
            {
                case CirculationSimulationContainer circulationSimulation:
                    SimulationCoreViewModel.SelectedBoiler = circulationSimulation.Boiler;
                    break;
                case LorrivanStrategyNetworkContainer lorrivanStrategyNetworkContainer:
                    UpdateSimulationResult(lorrivanStrategyNetworkContainer);
                    break;
            }
        }

        /// <summary>
        /// Maps the root chosen in the core view model back to its circulation entry. If no entry
        /// owns that boiler, null is passed on, and it is ignored while the current selection is
        /// still listed.
        /// </summary>
        private void SimulationCoreViewModel_SimulationRootChanged(object sender, SimulationRootObject e)
        {
            var viewModel = SimulationObjects.FirstOrDefault(o => o.SimulationContainer is CirculationSimulationContainer circulationContainer && circulationContainer.Boiler == e);
            SelectedObject = viewModel;
        }

        /// <summary>
        /// Zoom on the shared selection is switched off while the result loads and is restored in
        /// finally, even when loading fails. A failure is shown as a warning with the full
        /// exception text and is not thrown further.
        /// </summary>
        private void UpdateSimulationResult(LorrivanStrategyNetworkContainer lorrivanStrategyNetworkContainer)
        {
            Selection.Network = lorrivanStrategyNetworkContainer.Network;
            Selection.Map = _dpniPotableWater.LorrivanSimulation.HydraulicMap;

            bool zoomEnabled = _lorrivanDpniSelection.IsZoomEnabled;
            _lorrivanDpniSelection.IsZoomEnabled = false;
            try
            {
                Selection.UpdateSimulationResult(lorrivanStrategyNetworkContainer.SimulationResult, lorrivanStrategyNetworkContainer.FlushingStrategy, lorrivanStrategyNetworkContainer.Name);
            }
            catch (Exception e)
            {
                MessageBox.Show(Application.Current.MainWindow, Resources.UpdateSimulationResult_interner_Fehler + "\n\n" + e, Resources.DpniUiImpl_Fehler_Caption, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                _lorrivanDpniSelection.IsZoomEnabled = zoomEnabled;
            }
        }
    }
}
