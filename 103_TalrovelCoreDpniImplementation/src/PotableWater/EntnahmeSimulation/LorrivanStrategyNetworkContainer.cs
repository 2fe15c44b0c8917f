/*
 * Runs one flushing strategy against one pipe network on a background thread and keeps the
 * ISimulationResult and any exception. For InbetriebnahmeEN804Strategy, Simulate first checks that
 * the hydraulic map holds data for each network endpoint. It then builds a flushing table from the
 * strategy and the map, runs a new LorrivanSimulation, attaches the strategy's step and global
 * messages to the result and then publishes that result. Progress text from the simulation becomes
 * StatusMessage and raises StateChanged. When a run ends, the thread reference is cleared and
 * StateChanged and SimulationFinished are raised. SetSimulationResult lets a caller supply a
 * result, and KillCalculationThread stops a live thread and discards its result.
 */
namespace Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Talrovel.Api.Upw.HydraulicMap;
    using Talrovel.Lorrivan.Simulation;
    using Talrovel.Lorrivan.Simulation.Contract.Network;
    using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
    using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
    using Talrovel.Lorrivan.Simulation.Network;
    using Talrovel.Lorrivan.Simulation.Strategies;
    using Talrovel.Core.Dpni.Implementation.Properties;
    using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
    using Talrovel.Lorrivan.Simulation.Strategies.Messages;
    using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
    using Talrovel.Messages.Services;
    using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

    public class LorrivanStrategyNetworkContainer : ISimulationContainer
    {
        /// <summary>
        /// Used for the endpoint data check and passed to GetFlushingTable.
        /// </summary>
        private readonly Map _hydraulicMap;

        /// <summary>
        /// Only affects Name: when true, the start point's description is appended, so strategy "A"
        /// with start point "B" gives "A: B".
        /// </summary>
        private readonly bool _multipleNetworks;

        /// <summary>
        /// Held by KillCalculationThread so that two concurrent stop requests handle the thread one
        /// after the other.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// Guards writes of SimulationResult and SimulationException from outside callers, and the
        /// thread's final update of the result and of CalculationThread.
        /// </summary>
        private readonly object _lock2 = new object();

        public LorrivanStrategyNetworkContainer(
            IFlushingStrategy flushingStrategy,
            NetworkRoot network,
            bool multipleNetworks,
            Map hydraulicMap)
        {
            _multipleNetworks = multipleNetworks;
            _hydraulicMap = hydraulicMap;
            FlushingStrategy = flushingStrategy;
            this.Network = network;
        }

        public event EventHandler SimulationFinished;
        public event EventHandler StateChanged;

        /// <inheritdoc />
        public IFlushingStrategy FlushingStrategy { get; }

        /// <inheritdoc />
        public bool HasErrors =>
            SimulationResult?.Messages.Any(m => m.Level is MessageLevel.Error) ?? false;

        /// <inheritdoc />
        public bool HasResult =>
            SimulationResult != null;

        /// <inheritdoc />
        public string Name =>
            _multipleNetworks
                ? FlushingStrategy.Name + ": " + Network.Startpoint.Description
                : FlushingStrategy.Name;

        /// <inheritdoc />
        public NetworkRoot Network { get; }

        /// <inheritdoc />
        public Exception SimulationException { get; private set; }

        /// <inheritdoc />
        object? ISimulationContainer.SimulationException => SimulationException;

        /// <inheritdoc cref="Talrovel.Core.Dpni.Implementation.ISimulationContainer" />
        public ISimulationResult? SimulationResult { get; private set; }

        /// <inheritdoc />
        public string StatusMessage { get; private set; }

        internal Thread? CalculationThread { get; set; }

        public bool GetIsSimulationRunning()
        {
            var thread = CalculationThread;
            return thread != null && thread.IsAlive;
        }

        /// <summary>
        /// Sets the result and the exception together under _lock2, and raises SimulationFinished
        /// but not StateChanged; it does not touch CalculationThread.
        /// </summary>
        public void SetSimulationResult(ISimulationResult result, Exception? simulationException)
        {
            lock (_lock2)
            {
                SimulationResult = result;
                SimulationException = simulationException;
            }

            OnSimulationFinished();
        }

        internal void KillCalculationThread()
        {
            lock (_lock)
            {
                var thread = this.CalculationThread;
                if (thread != null)
                {
                    try
                    {
                        if (thread.IsAlive)
                        {
                            // Interrupt wakes a blocked thread, Join gives it up to 500 ms, and
                            // Abort is the last step.
                            thread.Interrupt();
                            thread.Join(500);

                            if (thread.IsAlive)
                            {
                                thread.Abort();
                            }

                            CalculationThread = null;
                            // The result is discarded only when a live thread was stopped.
                            SimulationResult = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures while stopping are wrapped with the resource text and kept, and
                        // they do not propagate.
                        SimulationException = new Exception(string.Format(Resources.LorrivanStrategyNetworkContainer_Fehler_beim_Abbruch_der_Simulation, ex), ex);
                        Console.WriteLine(SimulationException);
                    }
                }
            }

            OnStateChanged();
        }

        internal void Simulate()
        {
            CalculationThread = new Thread(() =>
            {
                SimulationException = null;

                try
                {
                    // The endpoint check applies only to this strategy type.
                    if (this.FlushingStrategy is InbetriebnahmeEN804Strategy)
                    {
                        // check, if all networkendpoints have proper data
                        var endpointList = this.Network.Endpoints.ToList();
                        // Despite its name, this keeps the endpoints whose map component with the
                        // same Id has a non-null "OKS" entry; an endpoint without a matching
                        // component gets null from ?. and drops out.
                        var endpointsWithoutDataResult = endpointList
                            .Where(
                                ep => _hydraulicMap
                                    .Components
                                    .FirstOrDefault(mc => mc.Id == ep.Id.Value)
                                    ?.DynamicData["OKS"] != null)
                            .Select(ep => ep)
                            .ToArray();

                        // Except leaves the endpoints that lack that data, using default equality
                        // and dropping duplicates.
                        var exceptEpArray = endpointList.Except(endpointsWithoutDataResult).ToArray();

                        if (exceptEpArray.Any())
                        {
                            // The ids of those endpoints go into the exception with an empty
                            // second collection, and the general catch below turns it into
                            // SimulationException, so no result is set.
                            throw new InvalidLorrivanBauteilHandleException(
                                exceptEpArray.Select(ep => ep.Id.Value),
                                [],
                                DitaTextFactory.LorrivanSimulationInbetriebnahmeOhneRaum());
                        }
                    }

                    // The table's Parameter.FlushCirculationPipes is later handed to the message
                    // generator.
                    var flTable = this.FlushingStrategy.GetFlushingTable(Network, _hydraulicMap);

                    // A new simulation object is created for each run, so the progress handler
                    // lives only as long as this run.
                    var sim = new LorrivanSimulation();
                    sim.ProgressChanged += Simulation_ProgressChanged;
                    var simResult = sim.Simulate(Network, flTable);

                    var strategyMessageGenerator = this.FlushingStrategy.StrategyMessageGenerator;

                    // Without a generator, the result keeps whatever Messages the simulation
                    // produced.
                    if (strategyMessageGenerator != null)
                    {
                        var messageResult = strategyMessageGenerator.GetMessageResult(simResult, flTable.Parameter.FlushCirculationPipes);
                        var allMessages = new List<Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages.Message>();
                        foreach (IFlushingStepResult flushingStepResult in simResult.FlushingResults)
                        {
                            // Null means the step has no messages, and the step is then left
                            // unchanged.
                            var messages = messageResult.TryGetMessages(flushingStepResult);
                            if (messages != null)
                            {
                                flushingStepResult.SetMessages(messages);
                                allMessages.AddRange(messages);
                            }
                        }

                        // Global messages come first, then step messages in FlushingResults order;
                        // with 2 global messages and steps holding 1 and 3, the result holds 6
                        // messages in that order.
                        simResult.Messages = messageResult.GetGlobalMessages().Concat(allMessages).ToArray();
                    }

                    lock (_lock2)
                    {
                        // The result is assigned only after its messages are attached, so
                        // HasResult turns true only for a complete result.
                        this.SimulationResult = simResult;
                    }
                }
                catch (ThreadAbortException ex)
                {
                    this.SimulationException = new Exception(Resources.LorrivanStrategyNetworkContainer_Simulation_abgebrochen, ex);
                    Console.WriteLine(this.SimulationException);

                    // ResetAbort stops the abort from being rethrown after this catch, so the
                    // finally block and the events complete.
                    Thread.ResetAbort();
                }
                catch (Exception ex)
                {
                    this.SimulationException = ex;
                    Console.WriteLine(ex);
                }
                finally
                {
                    lock (_lock2)
                    {
                        // The reference is cleared only if it is still this thread, so a thread
                        // that a later Simulate call started keeps its reference.
                        if (this.CalculationThread == Thread.CurrentThread)
                        {
                            this.CalculationThread = null;
                        }
                    }

                    OnStateChanged();
                    OnSimulationFinished();
                }
            });

            CalculationThread.IsBackground = true;
            CalculationThread.Priority = ThreadPriority.BelowNormal;
            CalculationThread.Start();

            // Raised after Start, so the handlers see GetIsSimulationRunning return true.
            OnStateChanged();
        }

        protected void OnSimulationFinished()
        {
            // Unlike CirculationSimulationContainer, this does not also raise StateChanged.
            SimulationFinished?.Invoke(this, EventArgs.Empty);
        }

        protected void OnStateChanged()
        {
            this.StateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Simulation_ProgressChanged(object sender, string e)
        {
            // Each progress text replaces the previous one, and the last text stays after the run
            // ends.
            this.StatusMessage = e;
            OnStateChanged();
        }
    }
}
