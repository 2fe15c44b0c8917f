/*
 * Runs flushing-strategy simulations over a set of pipe networks and collects their messages. The
 * active strategies come from the options, plus a tap-table strategy when a matching file sits
 * next to the document. Each strategy gets one container per network it can simulate. Finished
 * containers report through SimulationFinished, which writes their messages and raises
 * AllContainersFinishedSimulation once none is still running. Stored results can also be loaded
 * without simulating. Every run or load first stops and unhooks the existing containers, so the
 * strategy-to-containers dictionary only ever holds the current set.
 */
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.PinkPersistence;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Network.Persistence;
using Talrovel.Lorrivan.Simulation.Persistence;
using Talrovel.Lorrivan.Simulation.Strategies;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
using Talrovel.Api.Upw.HydraulicMap;
using System;
using System.Linq;
using System.IO;

namespace Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation
{
    public class DpniLorrivanSimulation : ISimulationPersistence, IDisposable
    {
        private readonly DpniPotableWater _dpni;
        private IFlushingStrategy[] _strategies;
        /// <summary>
        /// Keys are fixed by CreateStrategies. Values are replaced wholesale by each run, load or
        /// kill, and are never appended to.
        /// </summary>
        private System.Collections.Generic.Dictionary<IFlushingStrategy, LorrivanStrategyNetworkContainer[]> _strategyNetworksDictionary;
        /// <summary>
        /// Section lookup handed to the message writer when a container finishes. It is assigned
        /// only in CreateNetworkContainers, so loading stored results leaves it as it was.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Section> _mapSections;

        public NetworkRoot[] Networks { get; private set; } = Array.Empty<NetworkRoot>();

        public DpniLorrivanSimulation(DpniPotableWater dpni)
        {
            _dpni = dpni ?? throw new ArgumentNullException(nameof(dpni));
            // Runs in the constructor so the dictionary exists before LorrivanSimulationRunning or
            // KillAllRunningThreads is used.
            CreateStrategies();
        }

        public event EventHandler AllContainersFinishedSimulation;
        public event EventHandler LorrivanSimulationResultComputed;
        public event EventHandler<LorrivanStrategyNetworkContainer[]> LorrivanSimulationStart;

        /// <summary>
        /// Null until the project is Calculated; callers that build containers need
        /// a finished calculation.
        /// </summary>
        public Map HydraulicMap => _dpni.ProjectState >= ProjectState.Calculated
            ? _dpni.GetHydraulicMap()
            : null;

        /// <summary>
        /// False when no containers exist, because Any over an empty sequence is false.
        /// </summary>
        public bool LorrivanSimulationRunning
        {
            get
            {
                return _strategyNetworksDictionary
                    .SelectMany(kv => kv.Value)
                    .Any(c => c.GetIsSimulationRunning());
            }
        }

        public void CreateStrategies()
        {
            var strategies = new System.Collections.Generic.List<IFlushingStrategy>();
            foreach (var simulationStrategy in _dpni.TrinkwasserOptions.SimulationOptions.SimulationStrategies)
            {
                if (simulationStrategy.IsActive)
                {
                    // Ids missing from the factory are skipped. SingleOrDefault throws if two
                    // factory strategies share an id.
                    var strategy = Talrovel.Core.Hydraulic.UI.Trinkwasser.Stategies.StrategyFactory.Strategies.SingleOrDefault(s => s.Id == simulationStrategy.StrategyId);
                    if (strategy != null) strategies.Add(strategy);
                }
            }

            var documentFile = _dpni.DocumentFileName;
            if (documentFile != null)
            {
                // For example, "house.dpx" is checked as "house.tap" in the same folder.
                var tapFile = TryGetFlushingTableFile(documentFile);
                if (tapFile != null) strategies.Add(new EntnahmetabelleStrategy(tapFile));
            }

            _strategies = strategies.ToArray();
            // Every strategy starts with an empty array so LorrivanSimulationRunning and
            // KillAllRunningThreads work before any run.
            _strategyNetworksDictionary = _strategies.ToDictionary(s => s, s => Array.Empty<LorrivanStrategyNetworkContainer>());
        }

        public void Dispose()
        {
            KillAllRunningThreads();
        }

        public ISimulationContainer[] GetLorrivanContainers()
        {
            return _strategyNetworksDictionary.SelectMany(kv => kv.Value)
                .Cast<ISimulationContainer>()
                .OrderBy(c => c.Name)
                .ToArray();
        }

        /// <summary>
        /// Raises the start event again with the current containers, sorted by name through
        /// GetLorrivanContainers.
        /// </summary>
        public void InvokeLorrivanSimulationStart()
        {
            var containers = GetLorrivanContainers();
            LorrivanSimulationStart?.Invoke(this, containers.OfType<LorrivanStrategyNetworkContainer>().ToArray());
        }

        public void KillAllRunningThreads()
        {
            foreach (var strategy in _strategies)
            {
                foreach (var container in _strategyNetworksDictionary[strategy])
                {
                    // Unhooking before the kill keeps discarded containers from reaching the
                    // finish handler.
                    container.SimulationFinished -= LorrivanStrategyNetworkContainerOnSimulationFinished;
                    container.KillCalculationThread();
                }

                // Leaves an empty array rather than removing the key, so later lookups by strategy
                // still succeed.
                _strategyNetworksDictionary[strategy] = Array.Empty<LorrivanStrategyNetworkContainer>();
            }
        }

        public void RunSimulations()
        {
            // Stops the previous set first, so old containers cannot report into the new run.
            KillAllRunningThreads();

            var containers = new System.Collections.Generic.List<LorrivanStrategyNetworkContainer>();
            foreach (var strategy in _strategies)
            {
                // Needs a Calculated project, because HydraulicMap is null before that and
                // CreateNetworkContainers reads its Sections.
                var networkContainer = CreateNetworkContainers(strategy);
                _strategyNetworksDictionary[strategy] = networkContainer;
                containers.AddRange(networkContainer);
            }

            // Raised even when the list is empty, and before any container starts simulating.
            LorrivanSimulationStart?.Invoke(this, containers.ToArray());

            // With no containers, nothing is simulated and no finished event follows.
            if (!containers.Any()) return;
            foreach (var container in containers)
            {
                container.Simulate();
            }
        }

        public void SaveNetwork(string filename)
        {
            if (Networks.Any())
            {
                // Only the first network is written, even when several are held.
                LorrivanNetworkSerializer.Serialize(Networks.First(), filename);
            }
        }

        public void SetLorrivanSimulationResult(LorrivanSimulationResultContainer resultContainer)
        {
            KillAllRunningThreads();

            // Networks are rebuilt from the distinct networks referenced by the stored results.
            var networks = resultContainer.Results.Select(r => r.Network).Distinct().ToArray();
            Networks = networks;

            var containers = new System.Collections.Generic.List<LorrivanStrategyNetworkContainer>();

            foreach (var strategy in _strategies)
            {
                // Results whose strategy id matches no active strategy are dropped.
                var strategyResults = resultContainer.Results.Where(r => r.FlushingStrategyId == strategy.Id).ToArray();
                // Containers receive stored results instead of being simulated, and no start event
                // is raised here.
                var networkContainer = LoadNetworkContainers(strategy, strategyResults);
                _strategyNetworksDictionary[strategy] = networkContainer;
                containers.AddRange(networkContainer);
            }
        }

        public void SetNetworks(NetworkRoot[] networks)
        {
            Networks = networks;
            // Replacing the networks always triggers a full rerun.
            RunSimulations();
        }

        protected void OnAllContainersFinishedSimulation()
        {
            AllContainersFinishedSimulation?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Checked after every finished container, so the container that leaves none running
        /// triggers the event.
        /// </summary>
        private void CheckAllContainerAreFinished()
        {
            if (!LorrivanSimulationRunning)
            {
                OnAllContainersFinishedSimulation();
            }
        }

        private LorrivanStrategyNetworkContainer[] CreateNetworkContainers(IFlushingStrategy flushingStrategy)
        {
            var containers = new System.Collections.Generic.List<LorrivanStrategyNetworkContainer>();
            // Passed to each container; for example, two networks give true and one gives false.
            bool supportsMultipleNetworks = Networks.Length > 1;

            // Rebuilt on each call from the same map. Duplicate section ids would make
            // ToDictionary throw.
            _mapSections = HydraulicMap.Sections
                .ToDictionary(s => s.Id, s => s);

            foreach (var network in Networks)
            {
                // Networks the strategy cannot simulate get no container, so a strategy may end up
                // with an empty array.
                if (flushingStrategy.CanSimulate(network, HydraulicMap))
                {
                    var container = new LorrivanStrategyNetworkContainer(flushingStrategy, network, supportsMultipleNetworks, HydraulicMap);
                    container.SimulationFinished += LorrivanStrategyNetworkContainerOnSimulationFinished;
                    containers.Add(container);
                }
            }

            return containers.ToArray();
        }

        private void LorrivanStrategyNetworkContainerOnSimulationFinished(object sender, EventArgs e)
        {
            LorrivanSimulationResultComputed?.Invoke(sender, EventArgs.Empty);
            // A sender of another type yields null, and its name then falls back to "".
            var container = sender as LorrivanStrategyNetworkContainer;
            LorrivanSimulationMessages.AddMessages(container?.Name ?? "", _dpni.DpniMessageCollection, container?.SimulationResult, container?.SimulationException, _mapSections);
            CheckAllContainerAreFinished();
        }

        private LorrivanStrategyNetworkContainer[] LoadNetworkContainers(IFlushingStrategy flushingStrategy, StrategyNetworkResultContainer[] strategyResults)
        {
            var containers = new System.Collections.Generic.List<LorrivanStrategyNetworkContainer>();
            bool supportsMultipleNetworks = Networks.Length > 1;

            foreach (var strategyResult in strategyResults)
            {
                // Networks was already replaced by SetLorrivanSimulationResult, so the flag
                // reflects the loaded networks.
                var container = new LorrivanStrategyNetworkContainer(flushingStrategy, strategyResult.Network, supportsMultipleNetworks, HydraulicMap);
                containers.Add(container);
                container.SetSimulationResult(strategyResult.Result, strategyResult.SimulationException);
                container.SimulationFinished += LorrivanStrategyNetworkContainerOnSimulationFinished;
            }
            return containers.ToArray();
        }

        private string TryGetFlushingTableFile(string documentFileName)
        {
            // Swaps only the extension, keeping the folder and base name.
            string flushingFile = Path.ChangeExtension(documentFileName, ".tap");
            if (File.Exists(flushingFile))
            {
                return flushingFile;
            }
            return null;
        }
    }
}
