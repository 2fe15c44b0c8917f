/*
 * Owns one SimulationCore, built from the product data and the potable-water model, plus one
 * CirculationSimulationContainer for each Boiler of that core, and all the containers share that
 * core. RunSimulations stops and disposes the current containers, creates a new set, announces it
 * through SimulationStart and then starts each container's thread. SetModel swaps the core's
 * model, keeps the parameter differences and starts a run, and the constructor already goes
 * through it. The core's events are passed on as SimulatedStateChanged and, when the core stops
 * with a result, as AllContainersFinishedSimulation. Loading and saving go through
 * SimulationModelPersistor and the core's ParameterManager.
 */
namespace Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Core.Dpni.Contracts;
    using Talrovel.Core.Products;
    using Talrovel.Core.Simulation;
    using Talrovel.Core.Simulation.Contracts.Model;
    using Talrovel.Core.Simulation.Symbols;

    public class DpniSimulation : ISimulationPersistence, IDisposable
    {
        public Action<object, EventArgs> SimulationFinished;

        /// <summary>
        /// Built from the potable-water model and the core, and disposed in Dispose.
        /// </summary>
        private SimulationMessageController _simulationMessageController;

        /// <summary>
        /// Filled by CreateContainers; KillAllRunningThreads and ClearContainers remove the
        /// entries.
        /// </summary>
        private readonly List<CirculationSimulationContainer> _simulationContainers = new List<CirculationSimulationContainer>();

        public DpniSimulation(DpniPotableWater dpniPotableWater, IUnfilteredProductData unfilteredProductData)
        {
            this.SimulationCore = new SimulationCore(unfilteredProductData, dpniPotableWater.DpniProductData.MaterialRepository, dpniPotableWater.DpniProductData.ManufacturerRepository);
            // SetModel creates the containers and calls RunSimulations, so constructing this
            // object already starts a calculation.
            this.SetModel(dpniPotableWater.GetSimulationModel());
            this._simulationMessageController = new SimulationMessageController(dpniPotableWater, this.SimulationCore);
            this.SimulationCore.SimulatedStateChanged += this.SimulationCore_SimulatedStateChanged;
            this.SimulationCore.SimulationStoped += this.Model_SimulationStoped;
        }

        public event EventHandler AllContainersFinishedSimulation;
        public event EventHandler SimulatedStateChanged;
        public event EventHandler<ISimulationContainer[]> SimulationStart;

        /// <summary>
        /// All returns true on an empty list, so this is true while there are no containers.
        /// </summary>
        public bool IsSimulated => _simulationContainers.All(c => c.Model.IsSimulated);


        public SimulationCore SimulationCore { get; }

        public Action<object, object> SimulationResultComputed { get; set; }

        public void ClearContainers()
        {
            KillAllRunningThreads();
            _simulationContainers.Clear();
            OnSimulatedStateChanged();
        }

        public void Dispose()
        {
            KillAllRunningThreads();

            this._simulationMessageController.Dispose();
        }

        public ISimulationContainer[] GetContainers()
        {
            // Sorted by Name, which is the boiler id, with the default culture-sensitive string
            // comparison.
            return _simulationContainers.Cast<ISimulationContainer>()
                .OrderBy(c => c.Name).ToArray();
        }

        public void KillAllRunningThreads()
        {
            if (this.SimulationCore == null)
            {
                return;
            }

            // The loop runs over a snapshot because DisposeContainer removes entries, and changing
            // the live list during the loop would throw InvalidOperationException.
            foreach (CirculationSimulationContainer container in this._simulationContainers.ToArray())
            {
                container.KillCalculationThread();
                DisposeContainer(container);
            }

            OnSimulatedStateChanged();
        }

        public void RunSimulations()
        {
            // Every old container is stopped, removed and disposed before the new set is built, so
            // containers never pile up across runs.
            KillAllRunningThreads();
            CreateContainers(SimulationCore);
            // Raised before any thread starts, so subscribers can attach to each container's
            // events before its first state change.
            SimulationStart?.Invoke(this, _simulationContainers.Cast<ISimulationContainer>().ToArray());

            foreach (CirculationSimulationContainer container in _simulationContainers)
            {
                container.Simulate();
            }
        }

        public void SaveNetwork(string filename)
        {
            SimulationModelPersistor.Save(this.SimulationCore.GetModel(), filename);
        }

        public void SetModel(dcs model)
        {
            KillAllRunningThreads();
            _simulationContainers.Clear();

            // The differences are taken before the swap and applied again afterwards, so they
            // carry over to the new model.
            var differences = SimulationCore.ParameterManager.GetParameterDiffs();
            SimulationCore.SetModel(model);
            SimulationCore.ParameterManager.SetParameterDiffs(differences);

            // RunSimulations then stops and disposes these containers and creates a fresh set, so
            // the method ends with one running container per boiler.
            CreateContainers(SimulationCore);
            RunSimulations();
        }

        internal dcs GetModel()
        {
            return this.SimulationCore.GetModel();
        }

        internal void Load(string filename)
        {
            // When the file is missing, the method returns quietly and leaves the current model
            // and containers as they are.
            if (!System.IO.File.Exists(filename))
            {
                return;
            }

            var model = SimulationModelPersistor.Load(filename);
            SetModel(model);
        }

        internal void LoadParameter(string filename)
        {
            SimulationCore.ParameterManager.LoadChangedParameters(filename);
        }

        internal void Save(string filename)
        {
            dcs model = GetModel();

            // Nothing is written when the core has no model.
            if (model != null)
            {
                SimulationModelPersistor.Save(model, filename);
            }
        }

        internal void SaveParameter(string filename)
        {
            SimulationCore.ParameterManager.SaveChangedParameters(filename);
        }

        protected void OnAllContainersFinishedSimulation()
        {
            AllContainersFinishedSimulation?.Invoke(this, EventArgs.Empty);
        }

        protected void OnSimulatedStateChanged()
        {
            SimulatedStateChanged?.Invoke(this, EventArgs.Empty);
        }

        private CirculationSimulationContainer CreateContainer(SimulationCore simulationCore, Boiler boiler)
        {
            var container = new CirculationSimulationContainer(simulationCore, boiler);
            return container;
        }

        private void CreateContainers(SimulationCore core)
        {
            // Loops over this object's SimulationCore.Boilers rather than over the core parameter;
            // every call in this class passes that same core.
            foreach (Boiler boiler in SimulationCore.Boilers)
            {
                _simulationContainers.Add(CreateContainer(core, boiler));
            }
        }

        private void DisposeContainer(CirculationSimulationContainer container)
        {
            // The container is removed before Dispose detaches its handlers from the core.
            this._simulationContainers.Remove(container);

            container.Dispose();
        }

        private void Model_SimulationStoped(object sender, EventArgs e)
        {
            // A stop without a simulated result raises nothing.
            if (SimulationCore.IsSimulated)
            {
                OnAllContainersFinishedSimulation();
            }
        }

        private void SimulationCore_SimulatedStateChanged(object sender, EventArgs e)
        {
            OnSimulatedStateChanged();
        }
    }
}
