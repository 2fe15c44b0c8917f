/*
 * Models one flushing network: it loads sections and flowpaths from the persisted model, groups
 * flowpaths into flushing objects, and simulates each object's flow rates and flushing volumes,
 * times and contents. SetStartVolume, AllocateVolume and the section temperature allocation push
 * flowpath flows onto shared sections before branches are simulated. An animation runs on a
 * background thread holding the core's simulation mutex, stepping through flushing objects one
 * after another in scaled time and filling section animation volumes. The system is Dirty until an
 * animation finishes without cancellation, which sets it to Flushed; StopAnimation while running
 * resets it to Dirty. Several totals such as FlushingTime and Volume read zero unless the state is
 * Flushed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Events;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.Flushing
{
    public class FlushingSystem : SimulationRootObject
    {
        /// <summary>
        /// Set before the animation thread starts, so a second StartAnimation call cannot launch
        /// another thread while one is pending or running.
        /// </summary>
        private bool _animationRunning;
        private readonly Temperatur _baseTemp = Temperatur.Zero;
        private Thread _animationThread;
        /// <summary>
        /// Polled by the animation loop on each tick; StopAnimation and a true return from the
        /// core's progress callback both set it.
        /// </summary>
        private bool _cancelAnimation;
        /// <summary>
        /// Starts Dirty; only a completed, uncancelled animation sets Flushed, and StopAnimation
        /// during a run sets it back to Dirty.
        /// </summary>
        private FlushingState _flushingState = FlushingState.Dirty;

        /// <summary>
        /// Loading order matters: sections first, base temperature next, then flowpaths (which
        /// reference the sections), the splitter check, previous-section links, flushing objects,
        /// and finally an initial Simulate.
        /// </summary>
        public FlushingSystem(string id, SimulationCore simulationCore, forceflow model)
            : base(simulationCore.MaterialRepository, simulationCore.ManufacturerRepository, model)
        {
            Id = id;
            FlushingObjects = new FlushingObjectList(this);
            SimulationCore = simulationCore;
            PminV = Druck.FromHPa(model.pminv);
            _sections.Load(simulationCore, null, this, model.sectionlist);

            _baseTemp = Temperatur.FromGradC(model.temperature);
            Sections.ResetSectionTemp(_baseTemp);
            
            // Flowpaths are loaded into a temporary list so they can be sorted before they reach
            // Flowpathes.
            var flowpathes = new FlowPathList();
            flowpathes.Load(simulationCore, null, this, model.flowpathlist, _sections);
            flowpathes.Sort();
            // Copies back to front, so Flowpathes ends up in the reverse of the list's sort order.
            for (var index = flowpathes.Count - 1; index >= 0; index--)           
                Flowpathes.Add(flowpathes[index]);

            // Throws if a flowpath ending in flushing valves shares a section with any force-flow
            // branch, so construction fails for such a model.
            CheckConsumerBehindSplitter();
            Sections.SetPrevSections(Flowpathes);

            // The lookup list stays empty, so each loaded flowpath gets its own new flushing
            // object, in sorted order.
            var flowpath = new FlowPathList();
            for (var index = 0; index < flowpathes.Count; index++)
            {
                if (flowpath.IndexOf(flowpathes[index]) < 0)
                    FlushingObjects.CreateObject().FlushingObjectFlowpathes.Add(flowpathes[index]);
            }
            // Reverses the object order, matching the reversed order used for Flowpathes.
            FlushingObjects.Reverse();
            Simulate();
        }

        public bool AnimationRunning => _animationRunning;

        public Volumen Capacity
        {
            get
            {
                var capacity = Volumen.Zero;
                foreach (var section in Sections)
                    capacity += section.GetCapacity();
                return capacity;
            }
        }

        public double CurrentTime
        {
            get
            {
                double currentTime = 0;
                foreach (var flushingObject in FlushingObjects)
                    currentTime += flushingObject.CurrentTime;
                return currentTime;
            }
        }

        public Volumen CurrentVolume
        {
            get
            {
                var currentVolume = Volumen.Zero;
                foreach (var flushingObject in FlushingObjects)
                    currentVolume += flushingObject.CurrentVolume;
                return currentVolume;
            }
        }

        public FlushingObjectList FlushingObjects { get; }

        public FlushingState FlushingState => _flushingState;

        public string FlushingStateAsString => FlushingState.GetDescription();

        /// <summary>
        /// Adds only finite per-object times, so an infinite or NaN object time is skipped; the
        /// total is 0 while Dirty.
        /// </summary>
        public double FlushingTime
        {
            get
            {
                double flushingTime = 0;
                foreach (var flushingObject in FlushingObjects)
                {
                    if (FlushingState == FlushingState.Flushed &&
                        !double.IsInfinity(flushingObject.FlushingTime) &&
                        !double.IsNaN(flushingObject.FlushingTime))
                        flushingTime += flushingObject.FlushingTime;
                }
                return flushingTime;
            }
        }

        /// <summary>
        /// True if at least one flowpath has no section with force-flow branches; false when there
        /// are no flowpaths.
        /// </summary>
        public bool HasFullFushFlowpath
        {
            get
            {
                foreach (var flowpath in Flowpathes)
                {
                    var withFlowSplitter = false;
                    foreach (var section in flowpath.Sections)
                    {
                        if (section.ForceFlowBranches.Any())
                            withFlowSplitter = true;
                    }
                    if (withFlowSplitter == false)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True as soon as any section of any flowpath carries a force-flow branch.
        /// </summary>
        public bool HasSingleFushFlowpath
        {
            get
            {
                foreach (var flowpath in Flowpathes)
                {
                    foreach (var section in flowpath.Sections)
                    {
                        if (section.ForceFlowBranches.Any())
                            return true;
                    }
                }
                return false;
            }
        }

        public bool IsSimulated { get; private set; }

        /// <summary>
        /// Until the core is simulated, only the warning is returned. Otherwise messages from
        /// flowpaths, from each object's flowpaths and the object itself, and from sections are
        /// collected.
        /// </summary>
        public override SimulationMessage[] Messages
        {
            get
            {
                var simulationMessages = new List<SimulationMessage>();

                if (!SimulationCore.IsSimulated)
                {
                    simulationMessages.Add(new SimulationMessage(this,
                        SimulationMessageType.Warning,
                        @"Spülsystem '" + Id + @"' ist nicht simuliert",
                        string.Empty));
                    return simulationMessages.ToArray();
                }

                foreach (var f in Flowpathes)
                    simulationMessages.AddRange(f.Messages);

                foreach (var fo in FlushingObjects)
                {
                    foreach (var f in fo.FlushingObjectFlowpathes)
                        simulationMessages.AddRange(f.Messages);

                    simulationMessages.AddRange(fo.Messages);
                }

                foreach (var fs in Sections)
                    simulationMessages.AddRange(fs.Messages);

                // The success message is appended only when no collected message is an error or
                // warning.
                if (!simulationMessages.Any(m => m.MsgType == SimulationMessageType.Error ||
                                                 m.MsgType == SimulationMessageType.Warning))
                    simulationMessages.Add(
                        new SimulationMessage(
                            this,
                            SimulationMessageType.Success,
                            @"Die Simulation für '" + Id + @"' wurde erfolgreich durchgeführt", string.Empty));
                return simulationMessages.ToArray();
            }
        }

        public Druck PminV { get; set; }

        [System.ComponentModel.Browsable(false)]
        public SimulationCore SimulationCore { get; }

        public IEnumerable<Symbol> Symbols => Sections.SelectMany(s => s.Symbols);

        public Volumen Volume
        {
            get
            {
                var volume = Volumen.Zero;
                foreach (var flushingObject in FlushingObjects)
                {
                    if (FlushingState == FlushingState.Flushed)
                        volume += flushingObject.Spülvolumen;
                }
                return volume;
            }
        }

        /// <summary>
        /// Returns the largest ring volume over every branch of every flowpath, or zero if there
        /// are none.
        /// </summary>
        public Volumen GetMaxForceFlowCycleCapacity()
        {
            var maxVolume = Volumen.Zero;
            foreach (var flowpath in Flowpathes)
            {
                // i holds the branch count and j walks the indices 0 to i - 1.
                for (int i = flowpath.ForceFlowBranches.Count, j = 0; j < i; j++)
                {
                    var branchVolume = flowpath.ForceFlowBranches[j].RingVolumen;
                    if (branchVolume > maxVolume)
                        maxVolume = branchVolume;
                }
            }
            return maxVolume;
        }

        /// <summary>
        /// Returns the highest branch count found on any single flowpath; 0 with no flowpaths.
        /// </summary>
        public int GetMaxForceFlowCycleCount()
        {
            var maxCount = 0;
            foreach (var flowpath in Flowpathes)
            {
                var count = flowpath.ForceFlowBranches.Count;
                if (count > maxCount)
                    maxCount = count;
            }
            return maxCount;
        }

        public void OnDataChange()
        {
            DataChange?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Liefert die zu Persistierung erforderlichen Daten
        /// </summary>
        /// <returns>Transferklasse mit zu Persistierung erforderlichen Daten</returns>
        public Contracts.Model.forceflow Save()
        {
            var returnValue = Save<forceflow>();
            // The int cast truncates the fraction, so 1013.7 hPa is saved as 1013.
            returnValue.pminv = (int) PminV.InHPa;
            returnValue.temperature = _baseTemp.InGradC;
            returnValue.sectionlist = Sections.Select(s => s.Save()).ToArray();
            returnValue.flowpathlist = Flowpathes.Select(f => f.Save()).ToArray();
            return returnValue;
        }

        /// <summary>
        /// Makes one flushing object the active flow state: every flowpath, section and branch
        /// reachable from a flowpath is zeroed, then only this object's target flows are written
        /// back.
        /// </summary>
        public void SetFlowpathData(FlushingObject flushingObject)
        {
            SimulationCore.OnFlushingObjectChanged(flushingObject);
            foreach (var f in Flowpathes)
                f.Vs = Volumenstrom.Zero;

            foreach (var s in Sections)
                s.Vs = Volumenstrom.Zero;

            foreach (var f in Flowpathes)
            {
                foreach (var s in f.Sections)
                {
                    foreach (var fsp in s.ForceFlowBranches)
                        fsp.Vs = Volumenstrom.Zero;
                }
            }

            //auf Flownetz die Volumenströme zurechnen
            foreach (var f in flushingObject.FlushingObjectFlowpathes)
            {
                f.Vs = f.VsSoll;
                foreach (var s in f.Sections)
                    s.Vs += f.VsSoll;
            }

            foreach (var f in flushingObject.FlushingObjectFlowpathes)
            {
                foreach (var s in f.Sections)
                {
                    foreach (var fsp in s.ForceFlowBranches)
                    {
                        // Only branches that are still at zero flow are simulated here.
                        if (fsp.Vs == Volumenstrom.Zero)
                            fsp.Simulate();
                    }
                }
            }
        }

        /// <summary>
        /// Flowpaths without a target flow are first simulated alone in a temporary flushing
        /// object, which stores a VsSoll for them; the real flushing objects are simulated
        /// afterwards with those values.
        /// </summary>
        public void Simulate()
        {
            _sections.ClearMarker();

            foreach (var f in Flowpathes)
            {
                if (f.VsSoll == Volumenstrom.Zero)
                {
                    // Markers are cleared before each temporary run so marks from the previous
                    // flowpath do not carry over.
                    _sections.ClearMarker();
                    SimulateFlowpath(new FlushingObject(SimulationCore.MaterialRepository,SimulationCore.ManufacturerRepository, f));
                }
            }

            foreach (var fo in FlushingObjects)
                SimulateFlowpath(fo);
        }

        /// <summary>
        /// Sets start flows, lets a positive flushing valve flow override a flowpath's flow,
        /// distributes flows and base temperature, stores the flows as targets, simulates branches,
        /// and derives the object's totals and section marks.
        /// </summary>
        public void SimulateFlowpath(FlushingObject flushingObject)
        {
            SetStartVolume(flushingObject);

            foreach (var fp in flushingObject.FlushingObjectFlowpathes)
            {
                // Applies only when the last section has flushing valves and the first valve's Vr
                // is above zero.
                if (fp.Sections.Count > 0 && fp.Sections[fp.Sections.Count - 1].FlushingValves.Any() &&
                    fp.Sections[fp.Sections.Count - 1].FlushingValves.First().Vr > Volumenstrom.Zero)
                    fp.Vs = fp.Sections[fp.Sections.Count - 1].FlushingValves.First().Vr;
            }

            // Re-sums section flows because the valve override may have changed flowpath flows.
            AllocateVolume();

            foreach (var s in Sections)
                s.Eingangstemperatur = _baseTemp;

            // The resulting flows become the targets later used by SetFlowpathData and
            // SetStartVolume.
            foreach (var f in flushingObject.FlushingObjectFlowpathes)
                f.VsSoll = f.Vs;

            foreach (var f in flushingObject.FlushingObjectFlowpathes)
            {
                foreach (var s in f.Sections)
                {
                    foreach (var fsp in s.ForceFlowBranches)
                        fsp.Simulate();
                }
            }

            var sumVs = Volumenstrom.Zero;
            double fullFlushingVolume = 0;
            double innerContent = 0;
            foreach (var f in flushingObject.FlushingObjectFlowpathes)
            {
                // Volume and content are the largest over the object's flowpaths, while flows are
                // summed.
                fullFlushingVolume = Math.Max(f.GetFlushingVolume().InLtr, fullFlushingVolume);
                innerContent = Math.Max(f.GetInhalt().InLtr, innerContent);
                sumVs += f.Vs;
            }

            flushingObject.Vs = sumVs;
            // For example, a largest volume of 120 L over flows of 1.5 and 0.5 L/s gives 60 s; a
            // zero flow sum yields infinity, or NaN when the volume is also zero.
            flushingObject.FullFlushingTime = (fullFlushingVolume / sumVs.InLtrProSek);
            flushingObject.FullVolume = Volumen.FromLtr(fullFlushingVolume);
            flushingObject.ZuSpülenderInhalt = Volumen.FromLtr(innerContent);

            //Flowpathmarkierung setzen
            foreach (var flowpath in flushingObject.FlushingObjectFlowpathes)
            {
                // Last() throws on a flowpath without sections. Only sections on the last
                // section's layer get the mark, and a later flowpath overwrites an earlier one's
                // mark.
                var lastSectionLayer = flowpath.Sections.Last().Layer;
                foreach (var section in flowpath.Sections)
                    if (section.Layer == lastSectionLayer)
                        section.FlowpathMark = flowpath.Id;
            }
        }

        /// <summary>
        /// Rüstet erforderliche Spülvolumen auf das Flownetz auf
        /// </summary>
        /// <param name="flowpath">Spülabschnitt</param>
        /// <param name="itteration">Aktuelle Itteration</param>
        public void SpüleFließweg(Flowpath flowpath, int itteration = 0)
        {
            // Called with 0, the counter runs 1 to 6, so flow data and temperature allocation are
            // applied six times in total.
            itteration++;
            var found = false;
            foreach (var f in FlushingObjects)
            {
                if (f.FlushingObjectFlowpathes.IndexOf(flowpath) != -1)
                {
                    SetFlowpathData(f);
                    found = true;
                }
            }
            // A flowpath that belongs to no flushing object is applied through a temporary object
            // holding only it.
            if (!found)
                SetFlowpathData(new FlushingObject(SimulationCore.MaterialRepository,SimulationCore.ManufacturerRepository, flowpath));

            Sections.AllocateTemp(Flowpathes, _baseTemp);
            if (itteration <= 5)
                SpüleFließweg(flowpath, itteration);
        }

        /// <summary>
        /// The thread is a background thread at lowest priority, so it does not keep the process
        /// alive.
        /// </summary>
        public void StartAnimation()
        {
            if (_animationRunning == false)
            {
                _animationRunning = true;
                _animationThread = new Thread(InternalAnimate)
                {
                    IsBackground = true,
                    Priority = ThreadPriority.Lowest
                };
                _animationThread.Start();
            }
        }

        /// <summary>
        /// Only signals the loop; the thread is not joined, and dropping the reference does not
        /// stop it.
        /// </summary>
        public void StopAnimation()
        {
            _cancelAnimation = true;
            if (_animationRunning)
            {
                IsSimulated = false;
                _flushingState = FlushingState.Dirty;
            }
            _animationThread = null;
        }

        /// <summary>
        /// Clears section and branch flows, then adds each flowpath's flow to every section on it.
        /// </summary>
        private void AllocateVolume()
        {
            ClearSectionVolume();
            foreach (var f in Flowpathes)
            {
                foreach (var s in f.Sections)
                    s.Vs += f.Vs;
            }
        }

        /// <summary>
        /// Überprüft die konsitstenz des Spülsystems
        /// </summary>
        /// <exception cref="Exception">Nicht alle Verbraucher hinter Splittern sind aufgelistet</exception>
        private void CheckConsumerBehindSplitter()
        {
            // Throws with the flowpath id if any section of a flowpath ending in flushing valves
            // is also a section of a branch.
            foreach (var f in Flowpathes)
            {
                if (f.Sections[f.Sections.Count - 1].FlushingValves.Any())
                {
                    foreach (var s in f.Sections)
                    {
                        foreach (var fiu in Sections)
                        {
                            foreach (var fsp in fiu.ForceFlowBranches)
                            {
                                foreach (var fs in fsp.Sections)
                                {
                                    if (fs.Id == s.Id)
                                        throw new Exception(
                                            string.Format(Properties.Resources.ForceFlowBase_ConsumerSplitterBehindSplitter,
                                                f.Id));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears flows of all sections and their branches before flows are summed again.
        /// </summary>
        private void ClearSectionVolume()
        {
            foreach (var s in Sections)
            {
                s.Vs = Volumenstrom.Zero;
                foreach (var fsp in s.ForceFlowBranches)
                    fsp.Vs = Volumenstrom.Zero;
            }
        }

        /// <summary>
        /// Runs the whole animation while holding the simulation mutex; the finally block always
        /// reapplies the last flowpath's flow state, reports the stop and releases the mutex.
        /// </summary>
        private void InternalAnimate()
        {
            try
            {
                SimulationCore.SimulationMutex.WaitOne();
                // Recomputes all flushing objects before timing starts.
                Simulate();
                SimulationCore.OnSimulationStarted();
                SimulationCore.OnProgress(Properties.Resources.FlushingSystem_Spülung_wird_durchgeführt);
                _animationRunning = true;
                _cancelAnimation = false;
                var startTick = Environment.TickCount;
                double lastChangeTime = 0;
                var internalStop = false;

                // Clears marks and fill volumes so the animation starts from empty sections.
                foreach (var s in Sections)
                {
                    s.FlowpathMark = string.Empty;
                    s.AnimationFullVolume = Volumen.Zero;
                }

                // Scales real seconds so the flushing time fits into the core's animation time,
                // e.g. 600 s over 60 s gives factor 10, so 6 real seconds count as 60 s.
                double factor = 1;
                var maxTime = FlushingTime;
                if (maxTime > SimulationCore.AnimationTime)
                    factor = maxTime / SimulationCore.AnimationTime;

                // Ends when every object is past its window or on cancellation.
                while ((!internalStop) && (!_cancelAnimation))
                {
                    var currentTime = (Environment.TickCount - startTick) / 1000.0;
                    currentTime *= factor;
                    double nextStartTime = 0;
                    // Assumed finished until some object is waiting or running.
                    internalStop = true;
                    foreach (var flushingObject in FlushingObjects)
                    {
                        // Objects without flow are skipped and do not advance the timeline.
                        if (flushingObject.Vs > Volumenstrom.Zero)
                        {
                            double endTime = 0;
                            // endTime moves past nextStartTime only when Flushed; while Dirty it
                            // stays 0.
                            if (_flushingState == FlushingState.Flushed)
                                endTime = nextStartTime + flushingObject.FlushingTime;

                            if (currentTime < nextStartTime)
                            {
                                flushingObject.AnimationState = AnimationState.None;
                                flushingObject.CurrentTime = 0;
                                internalStop = false;
                            }
                            // On completion the object's flowpaths set their section markers,
                            // which changes how later objects fill those sections.
                            if ((currentTime > endTime) && (flushingObject.AnimationState != AnimationState.Complete))
                            {
                                flushingObject.AnimationState = AnimationState.Complete;
                                foreach (var f in flushingObject.FlushingObjectFlowpathes)
                                    f.SetSectionMarker();
                            }
                            if ((currentTime >= nextStartTime) && (currentTime <= endTime))
                            {
                                // SetFlowpathData runs once when an object starts running, not on
                                // every tick.
                                if (flushingObject.AnimationState != AnimationState.Running)
                                {
                                    flushingObject.AnimationState = AnimationState.Running;
                                    SetFlowpathData(flushingObject);
                                }
                                flushingObject.CurrentTime = currentTime - nextStartTime;
                                internalStop = false;

                                // Volume delivered so far is elapsed object time times its total
                                // flow in litres per second.
                                var currentVolume = flushingObject.CurrentTime * flushingObject.Vs.InLtrProSek;
                                foreach (var f in flushingObject.FlushingObjectFlowpathes)
                                {
                                    var rest = currentVolume;
                                    var sectionFull = false;
                                    foreach (var s in f.Sections)
                                    {
                                        double flushingVolume = 0;
                                        // The non-short-circuit or evaluates both sides; once an
                                        // unmarked section is reached, it and every later section
                                        // count with their required volume, while earlier marked
                                        // sections take none.
                                        if ((string.IsNullOrEmpty(s.FlowpathMark)) | sectionFull)
                                        {
                                            flushingVolume = s.RequiredFlushingVolume.InLtr;
                                            sectionFull = true;
                                        }
                                        s.AnimationVolume = Volumen.FromLtr(Math.Min(currentVolume, flushingVolume));
                                        // Sections fill in order from the remaining volume, e.g.
                                        // 50 L over needs of 30 and 40 gives 30 and 20.
                                        s.AnimationFullVolume = Volumen.FromLtr(Math.Min(rest, flushingVolume));
                                        rest -= s.AnimationFullVolume.InLtr;
                                    }
                                }
                            }
                            // Each object starts when the previous object's window ends.
                            nextStartTime = endTime;
                        }
                    }
                    // Raises DataChange at most about once per scaled second, storing the
                    // truncated time.
                    if (lastChangeTime + 1 < currentTime)
                    {
                        OnDataChange();
                        lastChangeTime = (int) currentTime;
                    }

                    // A true return from the progress callback requests cancellation.
                    if (SimulationCore.OnProgress(Properties.Resources.FlushingSystem_Spülung_wird_durchgeführt))
                        _cancelAnimation = true;
                }
                _animationRunning = false;
                // Only an uncancelled run marks the system simulated and Flushed.
                IsSimulated = !_cancelAnimation;
                if (IsSimulated)
                    _flushingState = FlushingState.Flushed;
                OnDataChange();
                SimulationCore.OnRefreshMessages();
            }
            finally
            {
                _animationRunning = false;
                var ffo = FlushingObjects.LastOrDefault();
                // Leaves the network showing the last flowpath of the last flushing object; with
                // no objects a null flowpath is passed.
                SpüleFließweg(ffo?.FlushingObjectFlowpathes.LastOrDefault(),0);
                SimulationCore.OnSimulationStoped();
                SimulationCore.SimulationMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// The object's flowpaths keep their target flow, or a start value of 10 L/h when none is
        /// set; all others are set to zero.
        /// </summary>
        private void SetStartVolume(FlushingObject flushingObject)
        {
            //nicht mehr erforderliche Abschnitte mit Volumen 0 versehen
            foreach (var f in Flowpathes)
            {
                if (flushingObject.FlushingObjectFlowpathes.IndexOf(f) == -1)
                    f.Vs = Volumenstrom.Zero;
                else
                if (f.VsSoll != Volumenstrom.Zero)
                    f.Vs = f.VsSoll;
                else 
                    // Starthilfe für die Simulation
                    f.Vs = Volumenstrom.FromLtrProH(10);
            }
            // Sections get summed flows, then temperatures are allocated from those flows and the
            // base temperature.
            AllocateVolume();

            // Temperatur an Abschnitten verteilen
            Sections.AllocateTemp(Flowpathes, _baseTemp);
        }

        /// <summary>
        /// Raised by OnDataChange, including from the animation thread.
        /// </summary>
        public event DataChangeEventHandler DataChange;
    }
}
