/*
 * The selection of the LORRIVAN (tap-extraction) simulation views: the network and hydraulic map of
 * the shown simulation object, its result and the chosen flushing step. The drinking-water trade UI
 * writes the network and map and loads a result through UpdateSimulationResult; the views and the
 * drawing selection follow PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;

namespace Talrovel.Lorrivan.Simulation.SelectionModel
{
    public class LorrivanSelection : INotifyPropertyChanged
    {
        private NetworkRoot? _network;
        private Map? _map;
        private ExtendedSimulationResult? _simulationResult;
        private IFlushingStepResult[] _flushingResults = Array.Empty<IFlushingStepResult>();
        private IFlushingStepResult? _selectedFlushingStepResult;

        public event PropertyChangedEventHandler? PropertyChanged;

        public NetworkRoot? Network
        {
            get => _network;
            set => Set(ref _network, value);
        }

        public Map? Map
        {
            get => _map;
            set => Set(ref _map, value);
        }

        public ExtendedSimulationResult? SimulationResult
        {
            get => _simulationResult;
            private set => Set(ref _simulationResult, value);
        }

        public IFlushingStepResult[] FlushingResults
        {
            get => _flushingResults;
            private set => Set(ref _flushingResults, value);
        }

        public IFlushingStepResult? SelectedFlushingStepResult
        {
            get => _selectedFlushingStepResult;
            set => Set(ref _selectedFlushingStepResult, value);
        }

        /// <summary>
        /// Loads the result of a simulation object on the current network and map; a missing result
        /// (not yet simulated) empties the result and its flushing steps.
        /// </summary>
        public void UpdateSimulationResult(ISimulationResult? simulationResult, IFlushingStrategy strategy, string name)
        {
            SelectedFlushingStepResult = null;
            FlushingResults = simulationResult?.FlushingResults.ToArray() ?? Array.Empty<IFlushingStepResult>();
            SimulationResult = simulationResult?.CreateExtendedSimulationResult(strategy, Map, Network, name);
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
