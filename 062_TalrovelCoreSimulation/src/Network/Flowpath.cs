/*
 * Models one flow path of a boiler's circulation network as an ordered list of sections and
 * derives its hydraulic totals from them. The constructor resolves the model's section ids against
 * the supplied sections, and Save writes the same ids back, so a path round-trips through the
 * flowpath model by id only. Length, pressure losses, water content and flushing volume are
 * recomputed on each read by summing over the sections, and DeltaP combines four of the
 * pressure-loss sums. Messages checks valve sharing and the circulation flow Vs, which is set from
 * outside. GetCompareString builds the key that CompareTo orders by.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Tools;

namespace Talrovel.Core.Simulation.Network
{
    public class Flowpath : SimulationObject, IComparable
    {
        #region DeltaP

        /// <summary>
        /// _boiler and _simulationCore are kept in step by the Boiler setter, which takes the core
        /// from the new boiler.
        /// </summary>
        private Boiler _boiler;

        private SimulationCore _simulationCore;
        public DruckVerlust DeltaP
        {
            // Sum in hPa of the LxRz, PApp, PValve and PThermValve totals; POpen is not part of
            // it. Example: 120 + 30 + 15 + 5 hPa gives 170 hPa.
            get { return DruckVerlust.FromHPa(LxRz.InHPa + PApp.InHPa + PValve.InHPa + PThermValve.InHPa); }
        }

        #endregion

        /// <summary>
        /// Builds a path without a flushing system, so the flushing valves of its last section are
        /// not bound to it.
        /// </summary>
        public Flowpath(SimulationCore simulationCore, Boiler boiler, flowpath model,
            IEnumerable<Section> slist)
            : this(simulationCore, boiler, null, model, slist)
        {
        }

        public Flowpath(SimulationCore simulationCore, Boiler boiler, FlushingSystem flushingSystem, flowpath model,
            IEnumerable<Section> slist)
            : base(simulationCore.MaterialRepository, simulationCore.ManufacturerRepository, null)
        {
            _simulationCore = simulationCore;
            _boiler = boiler;
            FlushingSystem = flushingSystem;
            Id = model.id;
            IsBypass = model.bypass;
            // The model stores the target flow in litres per hour, and Save writes it back in the
            // same unit.
            _vsSoll = Volumenstrom.FromLtrProH(model.vssoll);
            GeodH = model.geodh;
            _sections.Clear();
            // Sections keep the order of the model's list. An id with no match in slist is dropped
            // without notice, and if slist holds the same id twice, the first one is used.
            foreach (var sec in model.sectionlist)
            {
                string sid = sec.id;
                var s = slist.FirstOrDefault(s1 => s1.Id == sid);
                if (s != null)
                    _sections.Add(s);
            }
            // The flushing valve at the path's end belongs to this path (1:1).
            if (flushingSystem != null && _sections.Count > 0)
                foreach (var valve in _sections[_sections.Count - 1].FlushingValves)
                    valve.Flowpath = this;
        }

        [Browsable(false)]
        public Boiler Boiler
        {
            get { return _boiler; }
            // The core is read from the new boiler, so assigning null throws a
            // NullReferenceException.
            set
            {
                _boiler = value; 
                _simulationCore = value.SimulationCore;
            }
        }

        public Druck Dpverf => Druck.Zero;

        [Browsable(false)]
        public FlushingSystem FlushingSystem { get; }

        public List<FlowSplitter> ForceFlowBranches
        {
            get
            {
                #region Returning

                List<FlowSplitter> rb_ = new List<FlowSplitter>();
                // Each branch is checked against the following section; the last section has no
                // following section, so its branches leave the path.
                for (int i = 0; i < _sections.Count; i++)
                {
                    foreach (var fsp in _sections[i].ForceFlowBranches)
                    {
                        // A branch is returned only when neither of its end sections is the next
                        // section of this path. A branch with no sections is skipped.
                        var nextsectionid = i + 1 < _sections.Count ? _sections[i + 1].Id : null;
                        var n = fsp.Sections.ToArray();
                        if ((n.Length > 0) && (n[0].Id != nextsectionid) && (n[n.Length - 1].Id != nextsectionid))
                            rb_.Add(fsp);
                    }
                }
                return rb_;

                #endregion
            }
        }
        public double GeodH { get; set; }

        public bool IsBypass { get; set; }

        public bool IsHydraulicCollated
        {
            get
            {
                #region Returning

                // Without a boiler the path counts as balanced, which also keeps Messages from
                // reaching Boiler.Flowpathes with a null boiler.
                if (Boiler == null)
                    return true;
                // Balanced means at least one valve on the path is counted by exactly one flow
                // path. A path with no valves is reported as not balanced.
                return GetValves().Any(
                           v1 => v1.GetFlowpathCount() == 1);

                #endregion
            }
        }

        public Länge Length
        {
            get
            {
                Länge l_ = Länge.Zero;
                foreach (Section s in _sections)
                    l_ += s.Length;

                return l_;
            }
        }

        public DruckVerlust LxRz
        {
            get
            {
                DruckVerlust dp = DruckVerlust.Zero;
                foreach (Section s in _sections)
                    dp += s.RxLz;

                return dp;
            }
        }

        public override SimulationMessage[] Messages
        {
            get
            {
                #region Prepare return value

                List<SimulationMessage> rm_ = new List<SimulationMessage>();
                if (!IsHydraulicCollated)
                {
                    // With a single path on the boiler, an unbalanced path produces no message.
                    if (Boiler.Flowpathes.Count() > 1)
                    {
                        rm_.Add(
                            new SimulationMessage(this, SimulationMessageType.Warning,
                                string.Format(Resources.Flowpath_Messages_NotHydraulicBalanced, Id, Boiler.Id),
                                string.Empty));
                    }
                }

                if (Boiler != null)
                {
                    // Circulation below 10 l/h gives a warning. Because the test is strictly less,
                    // Vs = 8 l/h warns and 10 l/h does not.
                    Volumenstrom vsFlowLimit = Volumenstrom.FromLtrProH(10);
                    if (Vs < vsFlowLimit)
                        rm_.Add(
                            new SimulationMessage(this, SimulationMessageType.Warning,
                                string.Format(Resources.Flowpath_Messages_TheCirculationVolumeflowToLow, 
                                VolumenstromLhGlobalizer.Global.GetDisplayString(Vs),
                                VolumenstromLhGlobalizer.Global.GetDisplayString(vsFlowLimit)),
                                string.Empty));
                }

                #endregion
                return rm_.ToArray();
            }
        }

        public DruckVerlust PApp
        {
            get
            {
                DruckVerlust dp = DruckVerlust.Zero;
                foreach (Section s in _sections)
                    dp += s.PApp;

                return dp;
            }
        }

        public DruckVerlust POpen
        {
            get
            {
                DruckVerlust dp = DruckVerlust.Zero;
                foreach (Section s in _sections)
                    dp += s.POpen;

                return dp;
            }
        }

        public Druck PPump
        {
            get
            {
                var pump = SimulationPump;
                // Uses the first pump found when scanning the sections in path order. Without any
                // pump the path contributes zero pump pressure.
                return pump?.P ?? Druck.Zero;
            }
        }

        public DruckVerlust PThermValve
        {
            get
            {
                DruckVerlust dp = DruckVerlust.Zero;
                foreach (Section s in _sections)
                    dp += s.PThermValve;

                return dp;
            }
        }
        public DruckVerlust PValve
        {
            get
            {
                DruckVerlust dp = DruckVerlust.Zero;
                foreach (Section s in _sections)
                    dp += s.PValve;

                return dp;
            }
        }

        /// <summary>
        /// Filled only in the constructor; Sections exposes it read-only, and every summing
        /// property iterates this list.
        /// </summary>
        private readonly System.Collections.Generic.List<Section> _sections = new System.Collections.Generic.List<Section>();
        public IReadOnlyList<Section> Sections => _sections;

        public SimulationCore SimulationCore
        {
            get { return _simulationCore; }
        }

        public SimulationPump SimulationPump =>
            _sections.SelectMany(s => s.Pumps).FirstOrDefault();

        private Volumenstrom _vs;

        public Volumenstrom Vs
        {
            get { return _vs; }
            set { _vs = value; }
        }

        private Volumenstrom _vsSoll;

        public Volumenstrom VsSoll
        {
            get { return _vsSoll; }
            set { _vsSoll = value; }
        }

        #region Operations

        public int CompareTo(object obj)
        {
            // obj must be a Flowpath, otherwise the cast throws. Ordering is ordinal on
            // GetCompareString, so it is case-sensitive and culture-independent.
            return string.CompareOrdinal(GetCompareString(), ((Flowpath) obj).GetCompareString());
        }

        public bool ContainsSimulationObject(SimulationObject obj)
        {
            foreach (Section s in Sections)
            {
                // Only the sections' Symbols collections are searched.
                if (s.Symbols.Contains(obj))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Water that a flushing of this path draws: the required flushing volume of its sections,
        /// their content plus what their splitters push through the rings.
        /// </summary>
        public Volumen GetFlushingVolume()
        {
            return _sections.Aggregate(Volumen.Zero, (v, s) => v + s.RequiredFlushingVolume);
        }

        /// <summary>
        /// Water content of the path's sections.
        /// </summary>
        public Volumen GetInhalt()
        {
            return _sections.Aggregate(Volumen.Zero, (v, s) => v + s.GetCapacity());
        }

        /// <summary>
        /// Marks the path's sections as flushed by this path.
        /// </summary>
        public void SetSectionMarker()
        {
            // Every section gets this path's Id. A section shared with another path keeps the Id
            // of whichever path's call ran last.
            foreach (var s in _sections)
                s.FlowpathMark = Id;
        }

        public BaseValve[] GetValves()
        {
            List<BaseValve> bv_ = new List<BaseValve>();
            foreach (Section s in _sections)
            {
                // Within each section, thermostatic valves are listed before regular valves, and
                // sections follow path order.
                foreach (ThermValve v in s.ThermValves)
                    bv_.Add(v);
                foreach (Valve v in s.Valves)
                    bv_.Add(v);
            }
            return bv_.ToArray();
        }

        internal string GetCompareString()
        {
            #region Returning

            // A path without sections yields an empty key, which sorts before every non-empty key
            // under ordinal comparison.
            if (_sections.Count == 0)
                return string.Empty;

            // The key is the layer of the last section, then the section ids from last to first,
            // then the total length in metres. Example: sections A (3.5 m) then B (12 m) on layer
            // L1 give "L1;B;A;00000015.50", so paths sort first by end layer, then by their ids
            // read backwards from the end.
            string rs_ = _sections[_sections.Count - 1].Layer + ";";
            double len = 0;
            for (int i = _sections.Count - 1; i >= 0; i--)
            {
                Section s = _sections[i];
                rs_ += s.Id + ";";
                len += s.Length.InMeter;
            }
            // The fixed eight integer digits keep lengths below 100000000 m in numeric order when
            // compared as text.
            rs_ += string.Format("{0:00000000.00}", len);
            return rs_;

            #endregion
        }

        public flowpath Save()
        {
            // Only section ids are written, the inverse of the constructor's lookup; Vs is not
            // saved.
            return new flowpath
            {
                id = Id,
                vssoll = _vsSoll.InLtrProH,
                geodh = GeodH,
                bypass = IsBypass,
                sectionlist = Sections.Select(s => new sectionReferenceListSection { id = s.Id }).ToArray()
            };
        }

        public override string ToString()
        {
            // The resource format string is converted before use and receives Id, the flow and the
            // five pressure-loss figures in this order.
            return string.Format(ResourceStringConverter.Convert(Resources.Flowpath_ToString2),
                Id,
                VolumenstromLhGlobalizer.Global.GetDisplayString(_vs),
                DruckverlustHPaGlobalizer.Global.GetDisplayString(LxRz),
                DruckverlustHPaGlobalizer.Global.GetDisplayString(PApp),
                DruckverlustHPaGlobalizer.Global.GetDisplayString(PValve),
                DruckverlustHPaGlobalizer.Global.GetDisplayString(PThermValve),
                DruckverlustHPaGlobalizer.Global.GetDisplayString(DeltaP));
        }

        #endregion
    }
}
