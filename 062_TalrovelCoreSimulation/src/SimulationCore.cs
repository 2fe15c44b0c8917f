/*
 * Holds the boilers and flushing systems of a potable-water model, loads them from and saves them
 * to a dcs model, tracks edited project parameters against the loaded original ones, and runs the
 * boiler simulation on a background task. SetModel builds Boilers and FlushingSystems and fills
 * both parameter sets, and GetModel writes them back and clears IsModified. Every parameter setter
 * funnels into Modified, which marks the model changed and drops the simulated state. Simulation
 * starts a task that runs SimulationInternal, which simulates each boiler while holding
 * SimulationMutex and sets IsSimulated only if the run was not canceled. Most events go through
 * InvokeInUiThread so that WPF handlers run on the dispatcher thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Simulation.Contracts;
using Talrovel.Core.Simulation.Contracts.Events;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Events;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Parameter;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Simulation
{
    public class SimulationCore : IPotableWaterSimulation, IParameterObject
    {
        public const double DisinfectTemperature = 70;

        /// <summary>
        /// Set by CancelSimulation and cleared at the start of each run; SimulationInternal reads
        /// it once all boilers have run, so a canceled run leaves IsSimulated false.
        /// </summary>
        internal bool IsSimulationCanceled;

        /// <summary>
        /// Acquired and released inside SimulationInternal on the same task thread, which a Mutex
        /// requires because it is owned by the thread that acquired it.
        /// </summary>
        internal Mutex SimulationMutex = new Mutex();

        /// <summary>
        /// Parameters as loaded from the model's params; the baseline for GetChangeLog, Reset and
        /// ChangedParameterObjects. The reference never changes, only its contents through Assign.
        /// </summary>
        readonly SimulationParameter _originalParameter = new SimulationParameter();

        bool _disableValves;

        bool _isSimulated;

        /// <summary>
        /// Lazily built cache of all boiler messages; null means "not built yet".
        /// ResetBoilerMessages clears it after loading, clearing and every simulation run.
        /// </summary>
        List<SimulationMessage> _messagesBoiler;

        /// <summary>
        /// Current project parameters edited through Twwa, Twza, VMax and VMaxFlushingSystem;
        /// unlike the original set, TrySetCurrentParameter can replace the whole object.
        /// </summary>
        SimulationParameter _parameter = new SimulationParameter();
        /// <summary>
        /// Task started by Simulation for the most recent run.
        /// </summary>
        Task _simulationThread;

        public int AnimationTime { get; set; } = 2;

        public List<Boiler> Boilers { get; } = new List<Boiler>();

        /// <summary>
        /// The flushing systems (forced flow) of the model, each with its own sections and flow paths.
        /// </summary>
        public List<FlushingSystem> FlushingSystems { get; } = new List<FlushingSystem>();

        /// <summary>
        /// SetModel sets this to null first and builds a new cover only for a non-null model, so
        /// after SetModel(null) it stays null.
        /// </summary>
        public SimulationCover Cover { get; private set; } = new SimulationCover();

        public double Tolerance { get; set; } = 0.1;

        /// <summary>
        /// Written into every saved model; SetModel rejects a model whose version is set and
        /// differs from this value.
        /// </summary>
        public string Version { get; } = "1.0";

        /// <summary>
        /// The parameter manager receives this instance; SetModel calls its Init once a model has
        /// been loaded.
        /// </summary>
        public SimulationCore(IUnfilteredProductData productData, IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository)
        {
            MaterialRepository = materialRepository;
            ManufacturerRepository = manufacturerRepository;
            ProductData = productData;
            ParameterManager = new SimulationParameterManager(this);
        }

        /// <summary>
        /// Raised by SetModel only for a model that is not dcs.Empty, marshalled to the UI thread.
        /// </summary>
        public event EventHandler Loaded;

        /// <summary>
        /// Raised when a flushing system puts the flows of one of its flushing objects onto its network.
        /// </summary>
        public event EventHandler<FlushingObject> FlushingObjectChanged;

        /// <summary>
        /// Raised through OnLog, so handlers run on the UI thread when a WPF application is
        /// present.
        /// </summary>
        public event SimulationLogDelegate Log;

        public event EventHandler MessagesChanged;

        /// <summary>
        /// Unlike the other events this one is raised synchronously on the calling thread, so
        /// during a run handlers execute on the simulation task; a handler can request cancellation
        /// through the event arguments.
        /// </summary>
        public event SimulationProgressDelegate Progress;

        public event EventHandler SimulatedStateChanged;

        /// <summary>
        ///     Occurs when [simulation pump product changed].
        /// </summary>
        public event Action<string, EingestelltesPumpenProdukt> SimulationPumpProductChanged;

        public event EventHandler SimulationStarted;

        public event EventHandler SimulationStoped;

        /// <summary>
        /// Joins the lines from GetChangeLog, each followed by a line break.
        /// </summary>
        public string Änderungsliste
        {
            get
            {
                var stingList = new List<string>();
                GetChangeLog(stingList);

                var builder = new StringBuilder();
                foreach (var item in stingList)
                    builder.AppendLine(item);

                return builder.ToString();
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [automatic simulate].
        /// </summary>
        /// <value><c>true</c> if [automatic simulate]; otherwise, <c>false</c>.</value>
        public bool AutoSimulate { get; set; }

        /// <summary>
        ///     Gets the current parameter.
        /// </summary>
        /// <value>The current parameter.</value>
        public ParameterBase CurrentParameter
        {
            get { return _parameter; }
        }

        /// <summary>
        /// The core always reports an empty link; TryGetObjects matches the core by its handle
        /// alone.
        /// </summary>
        public virtual DatanormLink DatanormLink
        {
            get { return DatanormLink.Empty; }
        }

        /// <summary>
        /// A real change marks the model modified, which also discards the simulated state.
        /// </summary>
        public bool DisableValves
        {
            get { return _disableValves; }
            set
            {
                if (value != _disableValves)
                {
                    _disableValves = value;
                    Modified();
                }
            }
        }

        /// <summary>
        /// Distinct returns a flow path that appears more than once across the boilers only once.
        /// </summary>
        [DisplayName("Fließwege")]
        public IEnumerable<Flowpath> FlowPathes
        {
            get { return Boilers.SelectMany(b => b.Flowpathes).Distinct(); }
        }

        /// <summary>
        /// Fixed handle that TryGetObjects compares against to return the core itself.
        /// </summary>
        public string Handle
        {
            get { return "SimulationCore"; }
        }

        /// <summary>
        /// Reading this builds the message cache when possible; during a run with no cache it
        /// returns false.
        /// </summary>
        public bool HasMessages
        {
            get { return MessagesBoiler.Any(); }
        }

        /// <summary>
        /// Set by Modified, cleared by GetModel and SetModel.
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// Raises SimulatedStateChanged and refreshes messages only when the value actually
        /// changes.
        /// </summary>
        public bool IsSimulated
        {
            get { return _isSimulated; }
            internal set
            {
                if (_isSimulated != value)
                {
                    _isSimulated = value;
                    InvokeInUiThread(() => SimulatedStateChanged?.Invoke(this, EventArgs.Empty));
                    OnRefreshMessages();
                }
            }
        }

        public IManufacturerRepository ManufacturerRepository { get; }

        public IMaterialRepository MaterialRepository { get; }

        /// <summary>
        /// Recomputed on every read, not cached like MessagesBoiler.
        /// </summary>
        public IEnumerable<SimulationMessage> MessagesForceFlow
        {
            get { return FlushingSystems.SelectMany(f => f.Messages); }
        }

        /// <summary>
        /// While a simulation runs and the cache is null, each read returns a fresh empty list that
        /// is not stored. After the run, ResetBoilerMessages nulls the cache, so the next read
        /// rebuilds it from the boilers. A cache built before a run stays in place during that run
        /// and is returned as is.
        /// </summary>
        public List<SimulationMessage> MessagesBoiler
        {
            get
            {
                if (_messagesBoiler == null && !SimulationRunning)
                    _messagesBoiler = Boilers.SelectMany(b => b.Messages).ToList();
                return _messagesBoiler ?? new List<SimulationMessage>();
            }
        }

        public ParameterBase OriginalParameter
        {
            get { return _originalParameter; }
        }

        public SimulationParameterManager ParameterManager { get; }

        public IUnfilteredProductData ProductData { get; }

        public string ProjektStatistik
        {
            get
            {
                var stringList = new List<string>();
                GetProjectState(stringList);

                var builder = new StringBuilder();
                foreach (var item in stringList)
                    builder.AppendLine(item);

                return builder.ToString();
            }
        }

        /// <summary>
        /// Set by Simulation before the task starts and cleared in SimulationInternal's finally
        /// block, so calls in between return early.
        /// </summary>
        public bool SimulationRunning { get; private set; }

        public IEnumerable<Symbol> Symbols
        {
            get { return Boilers.SelectMany(b => b.Symbols); }
        }

        /// <summary>
        /// Setting the value it already holds does nothing; any other value marks the model
        /// modified. Twza follows the same pattern.
        /// </summary>
        public int Twwa
        {
            get { return _parameter.Twwa; }
            set
            {
                if (value == _parameter.Twwa)
                    return;

                _parameter.Twwa = value;
                Modified();
            }
        }

        public int Twza
        {
            get { return _parameter.Twza; }
            set
            {
                if (value == _parameter.Twza)
                    return;

                _parameter.Twza = value;
                Modified();
            }
        }

        /// <summary>
        /// The value is stored in m/s and compared with exact double equality; setting 1.0 m/s when
        /// 1.0 is stored leaves IsModified and IsSimulated untouched.
        /// </summary>
        public StrömungsGeschwindigkeit VMax
        {
            get { return StrömungsGeschwindigkeit.FromMeterProSec(_parameter.VMax); }
            set
            {
                if (value.InMeterProSec == _parameter.VMax)
                    return;

                _parameter.VMax = value.InMeterProSec;
                Modified();
            }
        }

        public StrömungsGeschwindigkeit VMaxFlushingSystem
        {
            get { return StrömungsGeschwindigkeit.FromMeterProSec(_parameter.VMaxFlushingSystem); }
            set
            {
                if (value.InMeterProSec != _parameter.VMaxFlushingSystem)
                {
                    _parameter.VMaxFlushingSystem = value.InMeterProSec;
                    Modified();
                }
            }
        }

        /// <summary>
        ///     Gets the changed <see cref="IParameterObject" />s.
        /// </summary>
        /// <value>The changed <see cref="IParameterObject" />s.</value>
        internal IEnumerable<IParameterObject> ChangedParameterObjects
        {
            // An object counts as changed when its original parameter does not Equals its current
            // one.
            get { return ParameterObjects.Where(p => !p.OriginalParameter.Equals(p.CurrentParameter)); }
        }

        /// <summary>
        /// Yields the core first, then the parameter objects of each boiler, evaluated lazily on
        /// every enumeration.
        /// </summary>
        internal IEnumerable<IParameterObject> ParameterObjects
        {
            get
            {
                yield return this;
                foreach (var parameterObject in Boilers.SelectMany(b => b.ParameterObjects))
                    yield return parameterObject;
            }
        }

        /// <summary>
        /// Only sets the flag; in this class its effect is that the running pass does not set
        /// IsSimulated.
        /// </summary>
        public void CancelSimulation()
        {
            IsSimulationCanceled = true;
        }

        public void Clear()
        {
            IsSimulated = false;
            Boilers.Clear();
            FlushingSystems.Clear();
            ResetBoilerMessages();
        }

        /// <summary>
        /// Drops the simulated state without marking the model modified.
        /// </summary>
        public void DiscardSimulation()
        {
            IsSimulated = false;
        }

        /// <summary>
        /// Always adds the header line, then one line with old and new value for each of VMax, Twwa
        /// and Twza that differs, then lets each boiler append its own entries.
        /// </summary>
        public void GetChangeLog(IList<string> stringList)
        {
            stringList.Add(Properties.Resources.DCSData_ChangeLog);
            if (_originalParameter.VMax != _parameter.VMax)
                stringList.Add(string.Format(Properties.Resources.DCSData_ChangeLog_Speed, _originalParameter.VMax,
                    _parameter.VMax));

            if (_originalParameter.Twwa != _parameter.Twwa)
                stringList.Add(string.Format(Properties.Resources.DCSData_ChangeLog_ZetaTWW, _originalParameter.Twwa,
                    _parameter.Twwa));

            if (_originalParameter.Twza != _parameter.Twza)
                stringList.Add(string.Format(Properties.Resources.DCSData_ChangeLog_ZetaTWZ, _originalParameter.Twza,
                    _parameter.Twza));

            foreach (var boiler in Boilers)
                boiler.GetChangeLog(stringList);
        }

        /// <summary>
        /// Saves the original parameters as params and the edited ones as projectparams so SetModel
        /// can restore both. Clears IsModified because the returned model reflects the current
        /// state.
        /// </summary>
        public dcs GetModel()
        {
            var boilers = Boilers.ToArray();

            var dcsModel = new dcs
            {
                version = Version,
                cover = Cover.Save(),
                simulated = IsSimulated,
                @params = _originalParameter.Save(),
                projectparams = _parameter.Save(),
                boiler = boilers.Select(boiler => boiler.Save()).ToArray(),
                forceflow = FlushingSystems.Select(f => f.Save()).ToArray()
            };

            IsModified = false;

            return dcsModel;
        }

        /// <summary>
        /// Appends, in order: a title, an overview of counts, a block per boiler, the pump power
        /// lines, and the annual pump work lines.
        /// </summary>
        public void GetProjectState(List<string> sc)
        {
            sc.Add(Properties.Resources.DCSData_State_Title);

            var warmwasserBereiter = 0;
            var kaltwasserBereiter = 0;
            var pumpenAnzahl = 0;
            var absperrventile = 0;
            var thermostatventile = 0;
            var flowPathCount = 0;

            // Each boiler counts as a cooler or a heater; pumps and flow paths are counted per
            // boiler, and shut-off and thermostatic valves per section.
            foreach (var boiler in Boilers)
            {
                if (boiler.IsCooler)
                    kaltwasserBereiter++;
                else warmwasserBereiter++;

                pumpenAnzahl += boiler.Pumps.Count;
                flowPathCount += boiler.Flowpathes.Count();

                foreach (var section in boiler.Sections)
                {
                    absperrventile += section.Valves.Count();
                    thermostatventile += section.ThermValves.Count();
                }
            }

            sc.Add(string.Format(Properties.Resources.DCSData_State_Overview, warmwasserBereiter, kaltwasserBereiter,
                pumpenAnzahl, absperrventile, thermostatventile, flowPathCount));

            foreach (var boiler in Boilers)
            {
                if (boiler.IsCooler)
                    sc.Add(string.Format(Properties.Resources.DCSData_State_Cooler_Title, boiler.Id));
                else
                    sc.Add(string.Format(Properties.Resources.DCSData_State_Boiler_Title, boiler.Id));

                Temperatur minTemp;
                string minTempId;
                minTemp = boiler.GetMinimumTemperature(out minTempId);

                Temperatur maxTemp;
                string maxTempId;
                maxTemp = boiler.GetMaximumTemperature(out maxTempId);

                StrömungsGeschwindigkeit maxFlowSpeed;
                string maxFlowSpeedId;
                maxFlowSpeed = boiler.GetMaximumFlowSpeed(out maxFlowSpeedId);

                Länge longestFlowPathLength;
                string longestFlowPathId;
                longestFlowPathLength = boiler.GetLongestFlowPath(out longestFlowPathId);

                // Coolers report their highest section temperature, heaters their lowest, each
                // with the id of the section concerned.
                var minMaxSentence = boiler.IsCooler
                    ? string.Format(Properties.Resources.DCSData_State_Maximum_Section_Temperature,
                        TemperaturGlobalizer.Global.GetDisplayString(maxTemp), maxTempId)
                    : string.Format(Properties.Resources.DCSData_State_Minimum_Section_Temperature,
                        TemperaturGlobalizer.Global.GetDisplayString(minTemp), minTempId);

                sc.Add(string.Format(Properties.Resources.DCSData_State_Boiler_Summary,
                    StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(maxFlowSpeed), maxFlowSpeedId,
                    minMaxSentence, longestFlowPathId, LängeMGlobalizer.Global.GetDisplayString(longestFlowPathLength)));

                var volume = Volumen.Zero;
                var pipeArea = Fläche.Zero;
                var insulationArea = Fläche.Zero;

                // Heat loss with a null filter, followed by heat losses restricted to single
                // section layers.
                var heatLoss = boiler.GetWärmeverlust(null);
                var heatLossZ = boiler.GetWärmeverlust(s => s.Layer == SectionLayer.Tww);
                // The Twk and Twc layer values are negated so that they read as heat gains in the
                // cooler summary.
                var heatLossL = Leistung.FromWatt(-boiler.GetWärmeverlust(s => s.Layer == SectionLayer.Twk).InWatt);
                var heatLossC =
                    Leistung.FromWatt(-boiler.GetWärmeverlust(s => s.Layer == SectionLayer.Twc).InWatt);
                var heatLossZAndLoop = boiler.GetWärmeverlust(s => s.Layer == SectionLayer.Twz);

                // Inliner circulation sections add both their inner and outer surface to the
                // insulation area and contribute no volume. Every other section adds its water
                // volume and inner surface. Example: Di = 0.2 dm and a length of 10 m give
                // π·0.04/4 dm² · 100 dm ≈ 3.14 L, and a pipe area of π·0.02 m·10 m ≈ 0.63 m².
                foreach (var section in boiler.Sections)
                {
                    if (section.IsInlinerSection && section.IsZirkulationsleitung)
                    {
                        insulationArea += Fläche.FromM2(Math.PI * section.Di.InMeter *
                                                        section.Length.InMeter);

                        insulationArea += Fläche.FromM2(Math.PI * section.Da.InMeter *
                                                        section.Length.InMeter);
                    }
                    else
                    {
                        // The length is converted to decimetres (metres × 10), so dm² × dm gives
                        // dm³, which is litres.
                        volume += Volumen.FromLtr(Math.PI * Math.Pow(section.Di.InDm, 2) / 4.0 *
                                                  (section.Length.InMeter * 10));

                        pipeArea += Fläche.FromM2(Math.PI * section.Di.InMeter *
                                                  section.Length.InMeter);
                    }
                }

                // Coolers show the negated total together with the Twk and Twc gains; heaters show
                // the total together with the Tww and Twz losses.
                var heatString = boiler.IsCooler
                    ? string.Format(Properties.Resources.DCSData_State_HeatGainSummary,
                        LeistungWGlobalizer.Global.GetDisplayString(Leistung.FromWatt(-heatLoss.InWatt)),
                        LeistungWGlobalizer.Global.GetDisplayString(heatLossL),
                        LeistungWGlobalizer.Global.GetDisplayString(heatLossC))
                    : string.Format(Properties.Resources.DCSData_State_HeatLossSummary,
                        LeistungWGlobalizer.Global.GetDisplayString(heatLoss),
                        LeistungWGlobalizer.Global.GetDisplayString(heatLossZ),
                        LeistungWGlobalizer.Global.GetDisplayString(heatLossZAndLoop));

                // The last figure is pipe area plus insulation area.
                sc.Add(string.Format(Properties.Resources.DCSData_State_Summary, heatString,
                    VolumenLtrGlobalizer.Global.GetDisplayString(volume),
                    FlächeM2Globalizer.Global.GetDisplayString(pipeArea),
                    FlächeM2Globalizer.Global.GetDisplayString(insulationArea),
                    FlächeM2Globalizer.Global.GetDisplayString(pipeArea + insulationArea)));
            }

            sc.Add(Properties.Resources.DCSData_State_Pumps_Title);
            foreach (var boiler in Boilers)
            foreach (var simulationPump in boiler.Pumps)
            {
                var power = simulationPump.P1;
                // A P1 of zero or less is reported as "not available" instead of as a value.
                if (power <= 0)
                    sc.Add(string.Format(Properties.Resources.DCSData_State_Pumps_Power_NotAvailable, simulationPump.Company,
                        simulationPump.Model, simulationPump.Section.Id));

                else
                    sc.Add(string.Format(Properties.Resources.DCSData_State_Pumps_Power, simulationPump.Company,
                        simulationPump.Model, simulationPump.Section.Id, power));
            }

            sc.Add(Properties.Resources.DCSData_State_Pumps_Work_Title);
            foreach (var boiler in Boilers)
            foreach (var simulationPump in boiler.Pumps)
            {
                var power = simulationPump.P1;
                if (power <= 0)
                    sc.Add(string.Format(Properties.Resources.DCSData_State_Pumps_Work_NotAvailable,
                        simulationPump.Company, simulationPump.Model, simulationPump.Section.Id));

                else
                    sc.Add(string.Format(Properties.Resources.DCSData_State_Pumps_Work, simulationPump.Company,
                        simulationPump.Model, simulationPump.Section.Id, power * (24 * 365) / 1000));
            }
        }

        /// <summary>
        /// Searches the pumps of every section of every boiler; Single throws when no pump, or more
        /// than one pump, has the handle.
        /// </summary>
        public EingestelltesPumpenProdukt GetPump(string handle)
        {
            return Boilers.SelectMany(b => b.Sections).SelectMany(s => s.Pumps).Single(p => p.Handle == handle).Pump;
        }

        /// <summary>
        ///     Invokes the simulation pump product changed event.
        /// </summary>
        /// <param name="pumpenHandle">The pumpen handle.</param>
        /// <param name="newPumpProduct">The new pump product.</param>
        public void InvokeSimulationPumpProductChanged(string pumpenHandle, EingestelltesPumpenProdukt newPumpProduct)
        {
            // The model is marked modified before handlers run; the event is raised synchronously
            // on the caller's thread.
            Modified();
            SimulationPumpProductChanged?.Invoke(pumpenHandle, newPumpProduct);
        }

        public void LogStatistic()
        {
            var stings = new List<string>();
            GetProjectState(stings);
            // The statistic is logged as one green block, with spacer.
            OnLog(string.Join("\n", stings.ToArray()), Color.Green, true);
        }

        /// <summary>
        /// Every parameter change ends here; clearing IsSimulated raises SimulatedStateChanged only
        /// when it was true.
        /// </summary>
        public void Modified()
        {
            IsModified = true;
            IsSimulated = false;
        }

        public void OptimizeThermValves()
        {
            // Adjusts the valves without calling Modified.
            foreach (var boiler in Boilers)
            foreach (var section in boiler.Sections)
            foreach (var thermValve in section.ThermValves)
                thermValve.Optimize();
        }

        public void Reset()
        {
            // Copies the original parameters into the current set and marks the model modified
            // even when nothing differed.
            _parameter.Assign(_originalParameter);
            Modified();
        }

        public void ResetAll()
        {
            Reset();

            foreach (var boiler in Boilers)
                boiler.ResetAll();
        }

        public void ResetThermValves()
        {
            foreach (var boiler in Boilers)
            foreach (var section in boiler.Sections)
            foreach (var thermValve in section.ThermValves)
                thermValve.SetDefaultAdjustment();
        }

        /// <summary>
        /// Clears all loaded content and the message cache before reading anything, so a failing or
        /// null model never mixes with the previous one.
        /// </summary>
        public void SetModel(dcs model)
        {
            try
            {
                Boilers.Clear();
                FlushingSystems.Clear();
                Cover = null;
                ResetBoilerMessages();

                // A null model leaves the core empty and returns without raising Loaded, calling
                // Init or clearing IsModified.
                if (model == null)
                    return;

                // A model without a version is accepted; only a differing version is rejected.
                if (model.version != null && model.version != Version)
                    throw new Exception(Properties.Resources.DCSData_FileVersionError);

                Cover = new SimulationCover(model.cover);
                _originalParameter.Assign(model.@params);

                // Without projectparams the current set starts as a copy of the original
                // parameters.
                if (model.projectparams != null)
                    _parameter.Assign(model.projectparams);
                else
                    _parameter.Assign(_originalParameter);

                if (model.boiler != null)
                    foreach (var boilerModel in model.boiler)
                    {
                        var boiler = new Boiler(this, boilerModel);
                        // A boiler built with no sections is discarded.
                        if (boiler.Sections.Count() > 0)
                            Boilers.Add(boiler);
                    }

                if (model.forceflow != null)
                    foreach (var forceflowModel in model.forceflow)
                        FlushingSystems.Add(new FlushingSystem(forceflowModel.id, this, forceflowModel));

                if (model != dcs.Empty)
                    OnLoaded();

                // Runs only after the boilers and both parameter sets are in place.
                ParameterManager.Init();
                IsModified = false;
                // Writes the field directly, bypassing the setter's change check, so the next two
                // lines announce the loaded state unconditionally.
                _isSimulated = model.simulated;
                InvokeInUiThread(() => SimulatedStateChanged?.Invoke(this, EventArgs.Empty));
                OnRefreshMessages();
            }
            catch
            {
                // On any failure no partly loaded boilers or flushing systems are left behind. The
                // exception still reaches the caller.
                Boilers.Clear();
                FlushingSystems.Clear();
                // Cover and the parameters keep whatever was assigned before the failure.
                throw;
            }
        }

        public void Simulation()
        {
            // A second call while a run is active is ignored.
            if (SimulationRunning)
                return;

            // Set on the calling thread before the task starts, so a call arriving before the task
            // runs is also ignored.
            SimulationRunning = true;
            _simulationThread = new Task(SimulationInternal);
            _simulationThread.Start();
        }

        public bool TrySetCurrentParameter(ParameterBase parameter)
        {
            // A parameter of another type returns false and leaves the current set unchanged. A
            // match replaces the reference itself, without copying and without calling Modified.
            var newParameter = parameter as SimulationParameter;
            if (newParameter == null)
                return false;
            _parameter = newParameter;
            return true;
        }

        /// <summary>
        ///     Tries the simulate.
        /// </summary>
        public void TrySimulate()
        {
            // Starts a run only when AutoSimulate is on; otherwise the call does nothing.
            if (AutoSimulate)
                this.Simulation();
        }

        internal void InvokeInUiThread(Action action)
        {
            try
            {
                // With a WPF application and a call from a thread other than its dispatcher's, the
                // action is posted asynchronously. Without an application, or when already on the
                // UI thread, it runs inline. The catch covers only the inline run and the posting
                // call itself.
                if (Application.Current != null &&
                    Application.Current.Dispatcher != Dispatcher.CurrentDispatcher)
                    Application.Current.Dispatcher.BeginInvoke(action);
                else
                    action();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.SimulationCore_Message_Caption);
            }
        }

        internal void OnFlushingObjectChanged(FlushingObject flushingObject)
        {
            InvokeInUiThread(() =>
                FlushingObjectChanged?.Invoke(this, flushingObject)
            );
        }

        internal void OnLog(string message, Color color, bool withSpacer = false)
        {
            InvokeInUiThread(() =>
                Log?.Invoke(new SimulationLogEventArgs(message, color, withSpacer))
            );
        }

        internal bool OnProgress(string boilerName, double maxDiff)
        {
            // maxDiff is read as hPa and formatted with four extra digits for the progress text.
            var diff = DruckVerlust.FromHPa(maxDiff).GetGlobalDisplayStringInHPa(Precision.Plus4);
            var hpa = string.Format(Properties.Resources.Progress_Simulation_für_x_läuft, boilerName, diff);
            return OnProgress(hpa);
        }

        /// <summary>
        /// Returns true when a handler set Cancel; with no handler it returns false.
        /// </summary>
        internal bool OnProgress(string description)
        {
            var e = new SimulationProgressEventArgs(description);
            Progress?.Invoke(e);
            return e.Cancel;
        }

        internal void OnRefreshMessages()
        {
            InvokeInUiThread(() =>
                MessagesChanged?.Invoke(this, new EventArgs())
            );
        }

        internal void OnSimulationStarted()
        {
            InvokeInUiThread(() =>
                SimulationStarted?.Invoke(this, EventArgs.Empty)
            );
        }

        internal void OnSimulationStoped()
        {
            InvokeInUiThread(() =>
                SimulationStoped?.Invoke(this, EventArgs.Empty)
            );
        }

        /// <summary>
        ///     Tries the get objects.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="datanormLink">The datanorm link.</param>
        /// <returns></returns>
        internal IEnumerable<IParameterObject> TryGetObjects(string handle, DatanormLink datanormLink)
        {
            // The core is matched by handle alone; other parameter objects must match both the
            // datanorm link and the handle.
            return Handle == handle
                ? new[] { this }
                : ParameterObjects.Where(p => p.DatanormLink == datanormLink && p.Handle == handle);
        }

        protected void OnLoaded()
        {
            InvokeInUiThread(() =>
                Loaded?.Invoke(this, EventArgs.Empty)
            );
        }

        private void ResetBoilerMessages()
        {
            _messagesBoiler = null;
        }

        private void SimulationInternal()
        {
            // Resets the flags on the task thread; clearing IsSimulated raises
            // SimulatedStateChanged if the previous run had succeeded.
            IsSimulationCanceled = false;
            SimulationRunning = true;
            IsSimulated = false;

            try
            {
                SimulationMutex.WaitOne();
                OnSimulationStarted();

                // Iterates over a snapshot array, so changes to the Boilers list during the run do
                // not disturb the loop; boilers run one after another in list order.
                foreach (var boiler in Boilers.ToArray())
                    boiler.Simulate();

                // A canceled run leaves IsSimulated false even though all boilers were visited.
                if (!IsSimulationCanceled)
                    IsSimulated = true;
            }
            finally
            {
                // Cleared before SimulationStoped is raised and before the cache reset, so the
                // next MessagesBoiler read can rebuild the cache from the boilers.
                SimulationRunning = false;
                OnSimulationStoped();
                SimulationMutex.ReleaseMutex();
                ResetBoilerMessages();

                // This final progress text is sent even after a cancel or an exception; its Cancel
                // result is ignored.
                OnProgress(Talrovel.Core.Simulation.Properties.Resources.Progress_Simulation_erfolgreich_beenden);
            }
        }
    }
}
