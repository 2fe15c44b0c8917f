/*
 * Models one water pipe section for the simulation. The constructor reads a saved section record,
 * creates the symbols fitted on it and computes the pipe resistance R. Geometry (Da, S, K), volume
 * flow Vs and inlet temperature all feed R through CalcR, so setting any of them refreshes R and
 * with it the friction, velocity and pressure-loss values derived from it. Flow and temperature
 * are set from outside: Vs is also passed on to the pumps, and the inlet temperature updates
 * density and the flow splitters. Messages, Save and ToString read the results, and CompareTo
 * orders a boiler's sections by flowpath count and then by longest upstream path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.InlinerBerechnung;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.TechnicalData;
using MeasurePoints = Talrovel.Core.Simulation.Symbols.MeasurePoints;

namespace Talrovel.Core.Simulation.Network
{
    public class Section : SimulationObject, IComparable
    {
        /// <summary>
        /// Public flag that no code in this class reads or sets.
        /// </summary>
        public bool IsLastSection;
        private Durchmesser _da;
        private Länge _k;
        private Länge _s;

        private Temperatur _t;
        private Volumenstrom _vs;
        /// <summary>
        /// Upstream sections that feed this one. GetMaxFlowpathLength walks them recursively to
        /// find the longest path from the start of the network.
        /// </summary>
        public readonly List<Section> PrevSections = new List<Section>();
        /// <summary>
        /// Sections lying inside this pipe. Only the first one is used to reduce the flow area and
        /// hydraulic diameter of a hot-water (Tww) host.
        /// </summary>
        private readonly List<Section> _inlinerSections = new List<Section>();
        private List<Symbol> _symbols = new List<Symbol>();
        /// <summary>
        /// Water density in kg/m³ used by Z. It keeps 1000 until the first inlet temperature is
        /// set, after which CalcDensity takes it from the water tables.
        /// </summary>
        private double _density = 1000;
        /// <summary>
        /// Cache for GetMaxFlowpathLength. Zero means "not yet computed", because every computed
        /// value includes a positive own length.
        /// </summary>
        private Länge _maxFlowpathLength = Länge.Zero;

        public List<Symbol> Symbols
        {
            get { return _symbols; }
        }

        /// <summary>
        /// Temperature profile along the section as pairs of position and temperature. The last
        /// entry is the outlet temperature, and an empty list makes the outlet, minimum and maximum
        /// fall back to the ambient temperature.
        /// </summary>
        public IList<KeyValuePair<Länge, Temperatur>> TempLine { get; set; } =
            new List<KeyValuePair<Länge, Temperatur>>();

        public Section(SimulationCore simulationCore, Boiler boiler, Contracts.Model.section section)
            : this(simulationCore, boiler, null, section)
        {
        }

        /// <summary>
        /// A section of a flushing system has no boiler: its splitters find their ring sections in
        /// the flushing system.
        /// </summary>
        public Section(SimulationCore simulationCore, Boiler boiler, FlushingSystem flushingSystem, Contracts.Model.section section) : base(
            simulationCore.MaterialRepository, simulationCore.ManufacturerRepository, null
        )
        {
            SimulationCore = simulationCore;
            Boiler = boiler;
            FlushingSystem = flushingSystem;
            Id = section.id;
            // The layer name is matched case-insensitively. A name that is not a SectionLayer
            // member makes Enum.Parse throw, so construction fails.
            Layer = (SectionLayer) Enum.Parse(typeof(SectionLayer), section.layer, true);
            // Keeps the raw partner ids as separated by ';'. The section objects themselves are
            // collected in InlinerSections, which this constructor never fills.
            Inliner = section.inliner?.Split(";".ToCharArray());
            Length = Länge.FromMeter(section.length);
            // A zero or negative length is replaced by 0.1 m. Qw and QwUmgebung divide by Length,
            // so this keeps them finite.
            if (Length <= Länge.Zero)
            {
                Length = Länge.FromMeter(0.1);
            }

            Da = Durchmesser.FromMilliMeter(section.da);
            Dn = section.dn;
            S = Länge.FromMilliMeter(section.s);
            SumZeta = section.zeta;
            InsulationWidth = Länge.FromMilliMeter(section.insulationwidth);
            LambdaInsulation = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(section.lambdainsulation);
            Lambda = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(section.lambda);
            K = Länge.FromMilliMeter(section.k);

            // Rejects a NaN or infinite ambient temperature before it can reach the temperature
            // and heat-loss calculations.
            if (double.IsInfinity(section.tu) || double.IsNaN(section.tu))
            {
                throw new InvalidOperationException(
                    string.Format("'{0}'-Constructor: Ungültiger Wert: {1}", "Section", section.tu));
            }
            Umgebungstemperatur = Temperatur.FromGradC(section.tu);

            // Each symbol list in the record may be null. The symbols are appended in a fixed
            // order: pumps, apparatus, flow splitters, armatures, valves, thermostatic valves,
            // electronic valves, flushing valves, flushing switch valves, measure points.
            if (section.pump != null)
            {
                foreach (var pump in section.pump)
                {
                    Symbols.Add(new SimulationPump(this, pump));
                }
            }

            if (section.apparat != null)
            {
                foreach (var apparat in section.apparat)
                {
                    Symbols.Add(new Apparat(this, apparat));
                }
            }

            if (section.forceflowbranch != null)
            {
                foreach (var flowSplitter in section.forceflowbranch)
                {
                    // A flow splitter gets the boiler as its root, or the flushing system when
                    // there is no boiler, so that it can find its ring sections.
                    Symbols.Add(new FlowSplitter(this, flowSplitter, (SimulationRootObject)boiler ?? flushingSystem));
                }
            }

            if (section.armature != null)
            {
                foreach (var armature in section.armature)
                {
                    Symbols.Add(new Armature(this, armature));
                }
            }

            if (section.valve != null)
            {
                foreach (var valve in section.valve)
                {
                    Symbols.Add(new Valve(this, valve));
                }
            }

            if (section.thermvalve != null)
            {
                foreach (var thermValve in section.thermvalve)
                {
                    Symbols.Add(new ThermValve(this, thermValve));                    
                }
            }

            if (section.electronicvalve != null)
            {
                foreach (var electronicValve in section.electronicvalve)
                {
                    Symbols.Add(new ElectronicValve(this, electronicValve));
                }
            }

            if (section.flushingvalve != null)
            {
                foreach (var flushingValve in section.flushingvalve)
                {
                    Symbols.Add(new FlushingValve(this, flushingValve));
                }
            }

            if (section.flushingswitchvalve != null)
            {
                foreach (var flushingSwitchValve in section.flushingswitchvalve)
                {
                    Symbols.Add(new FlushingSwitchValve(this, flushingSwitchValve));
                }
            }

            if (section.measurePoint != null)
            {
                foreach (var measurePoint in section.measurePoint)
                {
                    // Exact type checks: only temperature and volume-flow measure points are
                    // created, and any other measure point type in the record is dropped.
                    if (measurePoint.GetType() == typeof(Contracts.Model.temperatureMeasurePoint))
                    {
                        Symbols.Add(new MeasurePoints.TemperatureMeasurePoint(this, (Contracts.Model.temperatureMeasurePoint)measurePoint));
                    }

                    if (measurePoint.GetType() == typeof(Contracts.Model.volumeFlowMeasurePoint))
                    {
                        Symbols.Add(new MeasurePoints.VolumeFlowMeasurePoint(this, (Contracts.Model.volumeFlowMeasurePoint)measurePoint));
                    }
                }
            }

            // The setters of Da, S and K each ran CalcR while later geometry values were still
            // unset. This final call computes R once every value is in place.
            CalcR();
        }

        /// <summary>
        /// Flow cross-section. It is zero when the inner diameter is not positive, and for a Tww
        /// host pipe it is the annulus left after subtracting the outer cross-section of the first
        /// inner pipe.
        /// </summary>
        private Fläche A
        {
            get
            {
                if (Di <= Durchmesser.Zero)
                {
                    return Fläche.Zero;
                }

                if (InlinerSections.Any() && Layer == SectionLayer.Tww)
                {
                    return Di.Querschnitt - InlinerSections.First().Da.Querschnitt;
                }

                return Di.Querschnitt;
            }
        }

        public Volumen AnimationFullVolume { get; set; }

        public Volumen AnimationVolume { get; set; }

        public IEnumerable<Apparat> Apparats
        {
            get { return Symbols.OfType<Apparat>(); }
        }

        public IEnumerable<Armature> Armatures
        {
            get { return Symbols.OfType<Armature>(); }
        }

        [Browsable(false)]
        public Boiler Boiler { get; }

        /// <summary>
        /// Outer diameter including insulation on both sides. For example, Da 28 mm with a 20 mm
        /// insulation width gives 28 + 2×20 = 68 mm.
        /// </summary>
        public Durchmesser D
        {
            get { return Durchmesser.FromMilliMeter(Da.InMilliMeter + InsulationWidth.InMilliMeter * 2); }
        }

        /// <summary>
        /// Setting the outer diameter changes Di, Dh, A and V, so R is recomputed right away.
        /// </summary>
        public Durchmesser Da
        {
            get { return _da; }
            private set
            {
                _da = value;
                CalcR();
            }
        }

        /// <summary>
        /// Total pressure loss of the section: friction plus single resistances (RxLz), then
        /// apparatus, valves and thermostatic valves. Armature losses (POpen) are not included.
        /// </summary>
        public DruckVerlust DeltaP
        {
            get { return RxLz + PApp + PValve + PThermValve; }
        }

        /// <summary>
        /// Temperature drop from inlet to outlet. The outlet is the last TempLine value, or the
        /// ambient temperature when TempLine is empty.
        /// </summary>
        public TemperaturDifferenz DeltaTSection
        {
            get { return _t - OutputTemperature; }
        }

        public TemperaturDifferenz DeltaTzuUmgebung
        {
            get { return _t - Umgebungstemperatur; }
        }

        /// <summary>
        /// Hydraulic diameter. For a Tww host it is Di minus the outer diameter of the first inner
        /// pipe, for example 50 mm − 20 mm = 30 mm, which is the gap width of the annulus.
        /// </summary>
        public Durchmesser Dh
        {
            get
            {
                if (_inlinerSections.Any() && Layer == SectionLayer.Tww)
                {
                    return Di - _inlinerSections.First().Da;
                }
                return Di;
            }
        }

        public Durchmesser Di
        {
            // Inner diameter is Da minus twice the wall thickness, for example 28 − 2×1.5 = 25 mm.
            // If the wall is too thick the result is zero or negative, and A then returns zero.
            get { return Durchmesser.FromMilliMeter(Da.InMilliMeter - 2 * S.InMilliMeter); }
        }

        public int Dn { get; }

        public Temperatur Eingangstemperatur
        {
            get { return _t; }
            // Changing the inlet temperature updates density (used by Z) and R. It then makes each
            // flow splitter recompute its temperatures from the new inlet value.
            set
            {
                _t = value;
                CalcDensity();
                CalcR();
                foreach (var ffb in ForceFlowBranches)
                {
                    ffb.AllocateTemp();
                }
            }
        }

        public string FlowpathMark { get; set; }

        public FlowType FlowType
        {
            get
            {
                // Uses the usual transition Reynolds number of 2320. Values at or above it count
                // as turbulent.
                if (Reynolds >= 2320)
                {
                    return Talrovel.Core.Simulation.Network.FlowType.Turbulent;
                }
                return Talrovel.Core.Simulation.Network.FlowType.Laminar;
            }
        }

        public IEnumerable<FlowSplitter> ForceFlowBranches
        {
            get { return Symbols.OfType<FlowSplitter>(); }
        }

        public IEnumerable<FlushingValve> FlushingValves
        {
            get { return Symbols.OfType<FlushingValve>(); }
        }

        public IEnumerable<FlushingSwitchValve> FlushingSwitchValves
        {
            get { return Symbols.OfType<FlushingSwitchValve>(); }
        }

        [Browsable(false)]
        public FlushingSystem FlushingSystem { get; }

        public string[] Inliner { get; }

        public List<Section> InlinerSections
        {
            get { return _inlinerSections; }
        }

        public Länge InsulationWidth { get; }

        public bool IsInlinerSection
        {
            // True when the saved data named a partner pipe: the host for a pipe that lies inside
            // another one, the inner pipes for their host. Callers that mean the inner pipe alone
            // also ask for a circulation layer.
            get { return Inliner != null; }
        }

        public bool IsZirkulationsleitung
        {
            get { return Layer == SectionLayer.Twz || Layer == SectionLayer.Twc; }
        }

        public Länge K
        {
            get { return _k; }
            set
            {
                _k = value;
                CalcR();
            }
        }

        public Wärmeleitfähigkeit Lambda { get; }

        public Wärmeleitfähigkeit LambdaInsulation { get; }

        public SectionLayer Layer { get; }

        public ImageSource LeitungsartImage
        {
            get { return GetLeitungsartImage(); }
        }

        public Länge Length { get; }

        /// <summary>
        /// Heat flow in W taken as ΔT in K × 1.2 × flow in l/h. For example, a 2 K drop at 100 l/h
        /// gives 2 × 1.2 × 100 = 240 W.
        /// </summary>
        public Leistung LxQw
        {
            get { return Leistung.FromWatt(DeltaTSection.InKelvin * 1.2 * _vs.InLtrProH); }
        }

        public Leistung LxQwUmgebung
        {
            get
            {
                // An inner pipe of a circulation layer reports no heat loss to the surroundings.
                if (IsInlinerSection && IsZirkulationsleitung)
                {
                    return Leistung.Zero;
                }
                // The ambient heat loss uses the outlet temperature from TemperatureCalculator for
                // the current inlet temperature, not TempLine. Last() needs at least one point in
                // the result.
                var temperaturAusgleich = TemperatureCalculator.Calculate(this, _t);
                return Leistung.FromWatt((_t - temperaturAusgleich.Last().Value).InKelvin * 1.2 * _vs.InLtrProH);
            }
        }

        public Temperatur MaxTemp
        {
            get
            {
                return TempLine.Count == 0 ? Umgebungstemperatur : TempLine.Max(t => t.Value);
            }
        }

        public IEnumerable<MeasurePoints.MeasurePoint> MeasurePoints
        {
            get { return Symbols.OfType<MeasurePoints.MeasurePoint>(); }
        }

        public override Messages.SimulationMessage[] Messages
        {
            // Collects the messages of valves, thermostatic valves, apparatus, armatures and flow
            // splitters, including every section inside each splitter. That step is recursive
            // because those sections run this same getter. It then adds the section's own checks
            // against the boiler's limits.
            get
            {
                var messages = new List<Messages.SimulationMessage>();

                foreach (var valve in Valves)
                {
                    messages.AddRange(valve.Messages);
                }
                foreach (var thermValve in ThermValves)
                {
                    messages.AddRange(thermValve.Messages);
                }
                foreach (var apparat in Apparats)
                {
                    messages.AddRange(apparat.Messages);
                }
                foreach (var armature in Armatures)
                {
                    messages.AddRange(armature.Messages);
                }
                foreach (var fl in ForceFlowBranches)
                {
                    messages.AddRange(fl.Messages);
                    foreach (var subSection in fl.Sections)
                    {
                        messages.AddRange(subSection.Messages);
                    }
                }

                // A section of a flushing system has no boiler and so no temperature band.
                if (Boiler == null)
                {
                    return messages.ToArray();
                }

                // The allowed band runs from the boiler output temperature to that temperature
                // minus MaxTempDiff. With 60 °C and 5 K, minOutputTemp is 55 °C, so minTemp is 55
                // and maxTemp is 60. A negative MaxTempDiff moves the band above the output
                // temperature.
                Temperatur minOutputTemp = Temperatur.FromGradC(Boiler.OutputTemperature.InGradC - Boiler.MaxTempDiff.InKelvin);
                Temperatur maxTemp = Temperatur.FromGradC(Math.Max(Boiler.OutputTemperature.InGradC, minOutputTemp.InGradC));
                Temperatur minTemp = Temperatur.FromGradC(Math.Min(Boiler.OutputTemperature.InGradC, minOutputTemp.InGradC));

                // The speed warning is skipped in disinfection mode.
                if (V > SimulationCore.VMax && Boiler.Mode != SimulationMode.Disinfect)
                {
                    messages.Add(new Messages.SimulationMessage(
                                     this,
                                     SimulationMessageType.Warning,
                                     string.Format(Properties.Resources.Section_Message_TWW_FlowSpeed,
                                                   StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(SimulationCore.VMax),
                                                   Id,
                                                   StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(V)),
                                     @"Circulation/Messages/maxSpeed.htm"));
                }

                // Only applies when the band lies below the boiler output, which means a positive
                // MaxTempDiff. With the 60 °C / 5 K example, an outlet below 55 °C raises the
                // error.
                if (OutputTemperature < minTemp && minTemp < Boiler.OutputTemperature && Boiler.Mode != SimulationMode.Disinfect)
                {
                    messages.Add(new Messages.SimulationMessage(
                                     this,
                                     SimulationMessageType.Error,
                                     string.Format(Properties.Resources.Section_Message_TWW_MinTemp,
                                                   TemperaturGlobalizer.Global.GetDisplayString(minTemp),
                                                   Id,
                                                   TemperaturGlobalizer.Global.GetDisplayString(OutputTemperature)),
                                     @"Circulation/Messages/minTemp.htm"));
                }

                // Only applies when the band lies above the boiler output, which means a negative
                // MaxTempDiff. With 60 °C and −5 K the band is 60–65 °C, and an outlet above 65 °C
                // raises the error.
                if (OutputTemperature > maxTemp && maxTemp > Boiler.OutputTemperature && Boiler.Mode != SimulationMode.Disinfect)
                {
                    messages.Add(new Messages.SimulationMessage(
                                     this,
                                     SimulationMessageType.Error,
                                     string.Format(Properties.Resources.Section_Message_TWW_MaxTemp,
                                                   TemperaturGlobalizer.Global.GetDisplayString(maxTemp),
                                                   Id,
                                                   TemperaturGlobalizer.Global.GetDisplayString(OutputTemperature)),
                                     @"Circulation/Messages/minTemp.htm"));
                }

                // In disinfection mode, and only if the boiler can disinfect, every section's
                // outlet must reach 70 °C.
                if (OutputTemperature.InGradC < 70 && Boiler.Mode == SimulationMode.Disinfect && Boiler.CanDisinfect)
                {
                    messages.Add(new Messages.SimulationMessage(
                                     this,
                                     SimulationMessageType.Error,
                                     string.Format(
                                         Properties.Resources.Section_Message_TWW_Disinfect,
                                         TemperaturGlobalizer.Global.GetDisplayString(Temperatur.FromGradC(70)),
                                         Id,
                                         TemperaturGlobalizer.Global.GetDisplayString(OutputTemperature)),
                                     @"Circulation/Messages/disinfektTemp.htm"));
                }

                return messages.ToArray();
            }
        }

        public Temperatur MinTemp
        {
            get
            {
                return TempLine.Count == 0 ? Umgebungstemperatur : TempLine.Min(t => t.Value);
            }
        }

        public Temperatur OutputTemperature
        {
            get
            {
                return TempLine.Count == 0 ? Umgebungstemperatur : TempLine.Last().Value;
            }
        }

        public DruckVerlust PApp
        {
            get
            {
                // Sums the pressure loss of every symbol that implements IApparat, whatever its
                // concrete type.
                return Symbols.OfType<IApparat>().Sum(a => a.Druckverlust);
            }
        }

        public DruckVerlust POpen
        {
            get { return Symbols.OfType<Armature>().Sum(a => a.Druckverlust); }
        }

        public DruckVerlust PThermValve
        {
            get { return ThermValves.Sum(v => v.Druckverlust); }
        }

        public IEnumerable<SimulationPump> Pumps
        {
            get { return Symbols.OfType<SimulationPump>(); }
        }

        public DruckVerlust PValve
        {
            get { return Valves.Sum(v => v.Druckverlust); }
        }

        public WärmestromRohr Qw
        {
            // Heat loss per metre of pipe. For example, 240 W over 10 m gives 24 W/m. Length is
            // never zero because the constructor clamps it.
            get { return WärmestromRohr.FromWProMeter(LxQw.InWatt / Length.InMeter); }
        }

        public WärmestromRohr QwUmgebung
        {
            get { return WärmestromRohr.FromWProMeter(LxQwUmgebung.InWatt / Length.InMeter); }
        }

        public RWert R { get; set; }

        /// <summary>
        /// Water volume to flush: this pipe's own volume plus the flushing volume reported by each
        /// flow splitter on it.
        /// </summary>
        public Volumen RequiredFlushingVolume
        {
            get
            {
                var vol = GetCapacity();
                foreach (var flowSplitter in ForceFlowBranches)
                {
                    vol += flowSplitter.FlushingVolume;
                }
                return vol;
            }
        }

        public int Reynolds
        {
            get
            {
                // Rounded to the nearest whole number with ties going to the even value, using Dh,
                // the flow speed and the inlet temperature.
                return (int) Math.Round(Wasser.Fluid.GetReynoldszahl(Dh, V, Eingangstemperatur), MidpointRounding.ToEven);
            }
        }

        public DruckVerlust RxL
        {
            // R is in hPa per metre, so R 0.5 hPa/m over 10 m gives 5 hPa.
            get { return DruckVerlust.FromHPa(R.InHPaProM*Length.InMeter); }
        }

        public DruckVerlust RxLz
        {
            get { return RxL + Z; }
        }

        public Länge S
        {
            get { return _s; }
            // The wall thickness changes Di, Dh, A and V, so R is recomputed.
            set
            {
                _s = value;
                CalcR();
            }
        }

        [Browsable(false)]
        public SimulationCore SimulationCore { get; }

        public double SumZeta { get; }

        public IEnumerable<ThermValve> ThermValves
        {
            get { return Symbols.OfType<ThermValve>(); }
        }

        public Temperatur Umgebungstemperatur { get; }

        public StrömungsGeschwindigkeit V
        {
            get
            {
                double strömungsfläche = A.InM2;
                // The flow in l/h is turned into m³/s (÷3600 ÷1000) and divided by the area. For
                // example, 360 l/h is 0.0001 m³/s, and over 0.0005 m² that gives 0.2 m/s. The
                // absolute value makes the speed ignore flow direction, and a zero area gives
                // zero.
                return Math.Abs(strömungsfläche) < double.Epsilon
                           ? StrömungsGeschwindigkeit.Zero
                           : StrömungsGeschwindigkeit.FromMeterProSec(
                               (Math.Abs(_vs.InLtrProH)/3600/1000)/strömungsfläche);
            }
        }

        public IEnumerable<Valve> Valves
        {
            get { return Symbols.OfType<Valve>(); }
        }

        public Volumenstrom Vs
        {
            get { return _vs; }
            set
            {
                // A new flow changes V and so R, and the pumps on this section get the same flow.
                _vs = value;
                CalcR();
                RefreshPumps();
            }
        }

        public DruckVerlust Z
        {
            get
            {
                // A zeta sum of −1 means "no single resistances given". Z is then set as a
                // percentage a of the section's total loss: Z = RxL·(a/100)/(1−a/100). With RxL 6
                // hPa and a 40, Z = 2.4/0.6 = 4 hPa, which is 40 % of 6 + 4. Circulation pipes
                // take a from Twza, others from Twwa.
                if (Math.Abs(SumZeta + 1) < double.Epsilon)
                {
                    int twwa = IsZirkulationsleitung
                                   ? SimulationCore.Twza
                                   : SimulationCore.Twwa;
                    return DruckVerlust.FromHPa(RxL.InHPa*twwa/100/(1-twwa/100.0));
                }
                // Otherwise Z = ζ·ρ·v²/2 in Pa, divided by 100 to get hPa. For example, ζ 2, ρ
                // 1000 and v 1 m/s give 1000 Pa = 10 hPa.
                return DruckVerlust.FromHPa(SumZeta*_density*Math.Pow(V.InMeterProSec, 2)/2/100);
            }
        }

        internal IEnumerable<IParameterObject> ParameterObjects
        {
            get
            {
                // Yields the parameter-bearing symbols lazily, in symbol order, each time it is
                // enumerated.
                foreach (var parameterObject in Symbols.OfType<IParameterObject>())
                {
                    yield return parameterObject;
                }
            }
        }

        /// <summary>
        /// Orders sections with more flowpaths from the boiler first, then those with the longer
        /// upstream path first. A positive result means this section sorts after obj. Anything that
        /// is not a Section, or any comparison on a section without a boiler, returns −1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj.GetType() != typeof (Section) || Boiler == null)
            {
                return -1;
            }

            int objTreeLevel = Boiler.GetSectionFlowpathCount((Section) obj);
            int thisTreeLevel = Boiler.GetSectionFlowpathCount(this);

            if (objTreeLevel > thisTreeLevel)
            {
                return 1;
            }
            if (objTreeLevel < thisTreeLevel)
            {
                return -1;
            }

            Länge objLength = ((Section) obj).GetMaxFlowpathLength();
            Länge thisLength = GetMaxFlowpathLength();
            if (objLength > thisLength)
            {
                return 1;
            }
            if (objLength < thisLength)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Water volume as length × flow area, so a Tww host with an inner pipe counts only the
        /// annulus.
        /// </summary>
        public Volumen GetCapacity()
        {
            return Length * A;
        }

        /// <summary>
        /// Setting Eingangstemperatur already makes each splitter recompute its temperatures. The
        /// loop runs them again in order and returns the mix temperature of the last splitter, or
        /// the input temperature when the section has none.
        /// </summary>
        public Temperatur GetTemperaturHinterStrömungsteiler(Temperatur temperaturVorStrömungsteiler)
        {
            Eingangstemperatur = temperaturVorStrömungsteiler;
            var tempAusgang = temperaturVorStrömungsteiler;
            foreach (var ffb in ForceFlowBranches)
            {
                ffb.AllocateTemp();
                tempAusgang = ffb.MixTemperature;
            }
            return tempAusgang;
        }

        public Contracts.Model.section Save()
        {
            var result = new Contracts.Model.section
            {
                id = Id,
                layer = Layer.ToString(),
            };

            // Only linked InlinerSections are written back: ids are joined with ';' and the
            // trailing separator is trimmed, so "a;b;" becomes "a;b". With no linked sections the
            // inliner field stays unset, even if Inliner was read on load.
            if (InlinerSections.Any())
            {
                string inliner = string.Empty;
                foreach (var inlinerSection in InlinerSections)
                {
                    inliner += inlinerSection.Id + ";";
                }
                result.inliner = inliner.Trim(";".ToCharArray());
            }

            result.length = Length.InMeter;
            result.da = Da.InMilliMeter;
            result.s = S.InMilliMeter;
            result.dn = Dn;
            result.zeta = SumZeta;
            result.insulationwidth = InsulationWidth.InMilliMeter;
            result.lambdainsulation = LambdaInsulation.InWattProMeterKelvin;
            result.lambda = Lambda.InWattProMeterKelvin;
            result.k = K.InMilliMeter;
            result.tu = Umgebungstemperatur.InGradC;

            result.pump = Pumps.Select(p => p.Save()).ToArray();
            result.apparat = Apparats.Select(a => a.Save()).ToArray();
            result.forceflowbranch = ForceFlowBranches.Select(ffb => ffb.Save()).ToArray();
            result.armature = Armatures.Select(a => a.Save()).ToArray();
            result.valve = Valves.Select(v => v.Save()).ToArray();
            // Filter "Elektronische Ventile" aus, da diese auch in der Contract-Klasse "ThermValve" gespeichert werden.
            result.thermvalve =
                ThermValves.Select(tv => tv.Save())
                    .Where(tv => tv.GetType() == typeof (Contracts.Model.thermvalve)).ToArray();
            // Every thermostatic valve is saved a second time here, and only the electronic-valve
            // records are kept. Together with the exact-type filter above, each record lands in
            // exactly one of the two arrays.
            result.electronicvalve = ThermValves.Select(tv => tv.Save()).OfType<Contracts.Model.electronicvalve>().ToArray();
            result.measurePoint = MeasurePoints.Select(mp => mp.Save()).ToArray();
            result.flushingvalve = FlushingValves.Select(fv => fv.Save()).ToArray();
            result.flushingswitchvalve = FlushingSwitchValves.Select(fsv => fsv.Save()).ToArray();

            return result;
        }

        public override string ToString()
        {
            // The resource string takes nine arguments in this order: id, flow, friction-plus-zeta
            // loss, apparatus loss, valve loss, thermostatic valve loss, total loss, inlet and
            // outlet temperature.
            return string.Format(Tools.ResourceStringConverter.Convert(Properties.Resources.Section_ToString), Id,
                                 VolumenstromLhGlobalizer.Global.GetDisplayString(_vs),
                                 DruckverlustHPaGlobalizer.Global.GetDisplayString(RxLz),
                                 DruckverlustHPaGlobalizer.Global.GetDisplayString(PApp),
                                 DruckverlustHPaGlobalizer.Global.GetDisplayString(PValve),
                                 DruckverlustHPaGlobalizer.Global.GetDisplayString(PThermValve),
                                 DruckverlustHPaGlobalizer.Global.GetDisplayString(DeltaP),
                                 TemperaturGlobalizer.Global.GetDisplayString(_t),
                                 TemperaturGlobalizer.Global.GetDisplayString(OutputTemperature));
        }

        /// <summary>
        /// Builds the description that the inliner calculation uses from the current geometry,
        /// speed and flow. It passes GetTemperaturHinterStrömungsteiler so that calculation can
        /// feed a temperature back into this section.
        /// </summary>
        internal InlinerSection GetInlinerSection()
        {
            return new InlinerSection(Id, D, Da, Dh, Di, Lambda, LambdaInsulation, Length, Umgebungstemperatur, V, Vs,
                                      GetTemperaturHinterStrömungsteiler);
        }

        private void CalcDensity()
        {
            _density = Wasser.Fluid.GetDichte(_t).InKgProM3;
        }

        private void CalcR()
        {
            // R comes from the water tables for the hydraulic diameter, the current speed, the
            // roughness in mm and the inlet temperature. That is why every setter that changes one
            // of these calls this.
            R = Wasser.Fluid.GetRwertRohr(Dh, V, K.InMilliMeter, Eingangstemperatur);
        }

        /// <summary>
        /// Darcy friction factor. It is 64/Re for laminar flow, and for turbulent flow it is the
        /// Colebrook–White equation solved by fixed-point iteration from 0.01 until two successive
        /// values differ by at most 0.01 %. A Reynolds number of zero or less returns a tiny
        /// positive value instead of dividing by zero.
        /// </summary>
        private double GetLambda()
        {
            if (Reynolds <= 0)
            {
                return 0.000000001;
            }
            if (Reynolds < 2320)
            {
                return 64/(Reynolds*1.0);
            }
            double lambda;
            double calc = 0.01;

            do
            {
                double d = Dh.InMilliMeter/1000;

                lambda = calc;

                calc = 1/(-2*Math.Log10(2.51/(Reynolds*Math.Sqrt(lambda))+K.InMilliMeter/1000/3.71/d));
                calc *= calc;
            }
            while (!(Math.Abs(calc/lambda - 1) <= 0.0001));

            return (calc);
        }

        private ImageSource GetLeitungsartImage()
        {
            string file;
            // Picks the image from the layer and from whether inner pipes are linked. Any layer
            // other than the four handled here throws.
            switch (Layer)
            {
                case SectionLayer.Twk:
                    file = InlinerSections.Any() ? "Images/PWC_Inliner.png" : "Images/PWC.png";
                    break;
                case SectionLayer.Tww:
                    file = InlinerSections.Any() ? "Images/PWH_Inliner.png" : "Images/PWH.png";
                    break;
                case SectionLayer.Twz:
                    file = InlinerSections.Any() ? "Images/PWH_C_Inliner.png" : "Images/PWH_C.png";
                    break;
                case SectionLayer.Twc:
                    file = InlinerSections.Any() ? "Images/PWC_C_Inliner.png" : "Images/PWC_C.png";
                    break;
                default:
                    throw new NotImplementedException(string.Format("Simulation: Layer {0} wird noch nicht unterstützt.", Layer));
            }


            return Talrovel.Ui.Wpf.Graphics.ImageHelper.CreateBitmapImageFromResource(
                    Assembly.GetExecutingAssembly(), file);
        }

        private Länge GetMaxFlowpathLength()
        {
            // Computed once and cached. The result is the longest chain of upstream sections plus
            // this length, so upstream paths of 5 m and 8 m with an own length of 3 m give 11 m.
            // Nothing in this class resets the cache later.
            if (_maxFlowpathLength == Länge.Zero)
            {
                var longestFlowpath = Länge.Zero;

                if (PrevSections != null)
                {
                    foreach (var prev in PrevSections)
                    {
                        var len = prev.GetMaxFlowpathLength();
                        if (prev.GetMaxFlowpathLength() > longestFlowpath)
                        {
                            longestFlowpath = len;
                        }
                    }
                }

                _maxFlowpathLength = longestFlowpath + Length;
            }

            return _maxFlowpathLength;
        }

        private void RefreshPumps()
        {
            // Gives each pump on this section the section's current volume flow.
            foreach (var pump in Pumps)
            {
                pump.V = _vs;
            }
        }
    }
}
