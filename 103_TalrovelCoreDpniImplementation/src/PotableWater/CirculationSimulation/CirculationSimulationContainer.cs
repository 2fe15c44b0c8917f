/*
 * Runs the simulation of a shared SimulationCore on a background thread for one Boiler and reports
 * the run through events. Simulate starts the thread, which calls Model.Simulation, records any
 * exception in SimulationException, clears CalculationThread if it still points at itself, and
 * then raises StateChanged and SimulationFinished. KillCalculationThread stops a live thread in
 * three steps: interrupt, wait, then abort. Until Dispose detaches them, the model's
 * SimulatedStateChanged and SimulationStoped events are passed on as StateChanged and
 * SimulationFinished. HasResult follows the model's IsSimulated, and HasErrors looks only at the
 * boiler's messages.
 */
namespace Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation
{
    using System;
    using System.Linq;
    using System.Threading;
    using Talrovel.Core.Simulation;
    using Talrovel.Core.Simulation.Messages;
    using Talrovel.Core.Simulation.Symbols;
    using Talrovel.Core.Dpni.Implementation.Properties;

    public class CirculationSimulationContainer : ISimulationContainer, IDisposable
    {
        /// <summary>
        /// Held by KillCalculationThread so that two concurrent stop requests handle the same
        /// thread one after the other.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// Held in the thread's finally block while it clears CalculationThread.
        /// </summary>
        private readonly object _lock2 = new object();

        public CirculationSimulationContainer(SimulationCore model, Boiler boiler)
        {
            this.Boiler = boiler;
            this.Model = model;
            // The model's events keep a reference to this container, so Dispose must run to detach
            // both handlers.
            model.SimulatedStateChanged += Model_SimulatedStateChanged;
            this.Model.SimulationStoped += Model_SimulationStoped;
        }

        public event EventHandler SimulationFinished;
        public event EventHandler StateChanged;

        public Boiler Boiler { get; set; }

        /// <inheritdoc />
        public bool HasErrors => this.Boiler.Messages.Any(m => m.MsgType is SimulationMessageType.Error);

        /// <inheritdoc />
        public bool HasResult => this.Model.IsSimulated;

        public SimulationCore Model { get; }

        /// <summary>
        /// DpniSimulation.GetContainers sorts containers by this boiler id.
        /// </summary>
        public string Name => this.Boiler.Id;

        public Exception SimulationException { get; private set; }

        object ISimulationContainer.SimulationException => this.SimulationException;

        /// <summary>
        /// Null when no run is active; Simulate sets it, and either the thread's own finally block
        /// or KillCalculationThread clears it.
        /// </summary>
        internal Thread CalculationThread { get; set; }

        public string StatusMessage { get; private set; }

        public void Dispose()
        {
            this.Model.SimulatedStateChanged -= Model_SimulatedStateChanged;
            this.Model.SimulationStoped -= Model_SimulationStoped;
        }

        public bool GetIsSimulationRunning()
        {
            // Reading the property once means a concurrent clear cannot null it between the null
            // check and IsAlive.
            var thread = CalculationThread;
            return thread != null && thread.IsAlive;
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
                            // Interrupt wakes a thread blocked in a wait, sleep or join, and Join
                            // then gives it up to 500 ms to end before Abort is tried.
                            thread.Interrupt();
                            thread.Join(500);

                            if (thread.IsAlive)
                            {
                                thread.Abort();
                            }

                            // Cleared only when the thread was still alive; a thread that already
                            // ended is left to its own finally block.
                            CalculationThread = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while stopping is wrapped with the resource text, kept as
                        // SimulationException and written to the console, and it does not
                        // propagate.
                        this.SimulationException = new Exception(string.Format(Resources.LorrivanStrategyNetworkContainer_Fehler_beim_Abbruch_der_Simulation, ex), ex);
                        Console.WriteLine(this.SimulationException);
                    }
                }
            }

            // Raised after the lock is released, whether or not a thread was stopped.
            OnStateChanged();
        }

        internal void Simulate()
        {
            CalculationThread = new Thread(() =>
            {
                // Reset at the start of each run, so an error from an earlier run does not stick
                // to a new one.
                this.SimulationException = null;

                try
                {
                    // All containers call the same shared model: the first call starts the run of
                    // the whole model, which turns away a call made while that run goes on.
                    Model.Simulation();
                }
                catch (ThreadAbortException ex)
                {
                    this.SimulationException = new Exception(Resources.LorrivanStrategyNetworkContainer_Simulation_abgebrochen, ex);
                    Console.WriteLine(this.SimulationException);

                    // ResetAbort cancels the automatic rethrow of ThreadAbortException at the end
                    // of this catch, so the thread ends normally after finally.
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
                        // that a later Simulate call assigned is not wiped.
                        if (this.CalculationThread == Thread.CurrentThread)
                        {
                            this.CalculationThread = null;
                        }
                    }

                    OnStateChanged();
                    OnSimulationFinished();
                }
            });

            // A background thread does not keep the process alive, and below-normal priority makes
            // it yield to normal-priority threads.
            this.CalculationThread.IsBackground = true;
            this.CalculationThread.Priority = ThreadPriority.BelowNormal;
            this.CalculationThread.Start();

            // Raised after Start, so GetIsSimulationRunning already returns true inside the
            // handlers.
            OnStateChanged();
        }

        protected void OnSimulationFinished()
        {
            SimulationFinished?.Invoke(this, EventArgs.Empty);
            // Every SimulationFinished is followed by a StateChanged.
            OnStateChanged();
        }

        protected void OnStateChanged()
        {
            this.StateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Model_SimulatedStateChanged(object sender, EventArgs e)
        {
            OnStateChanged();
        }

        /// <summary>
        /// Every container shares the same model, so one stop of the model makes each container
        /// raise SimulationFinished.
        /// </summary>
        private void Model_SimulationStoped(object sender, EventArgs e)
        {
            OnSimulationFinished();
        }
    }
}
