/*
 * Abstract base for valves that keep two parameter sets: an original set loaded from the model and
 * a current set that the property setters edit. Each effective change through a setter calls
 * Modified on the section's simulation core. Reset copies the original set back, GetChangeLog
 * reports where the sets differ, and Save writes both sets plus the computed pressure loss and
 * section flow. Subclasses supply Druckverlust and the adjustment bounds, and react to changes
 * through OnAssignedCurrentParameter and OnAdjustmentChange.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Material;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Parameter;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using M = System.Math;

namespace Talrovel.Core.Simulation.Symbols
{
    public abstract class BaseValve : Symbol , IParameterObject, IDruckverlust
    {
        protected readonly ValveParameter _originalParameter = new ValveParameter();
        protected ValveParameter _currentParameter = new ValveParameter();

        protected BaseValve(Section section) : base(section)
        {
        }

        protected BaseValve(Section section, basevalve model) : base(section, model)
        {
            _originalParameter.KvSoll = model.kv;
            _originalParameter.Active = model.active;
            _originalParameter.Adjustment = model.adjustment;
            _originalParameter.PMax = model.pmax;

            // The current set is filled from the curr_ fields and then passed the original set
            // through Assign; the hook runs last so subclasses see the final current values.
            _currentParameter.KvSoll = model.curr_kv;
            _currentParameter.Active = model.curr_active;
            _currentParameter.Adjustment = model.curr_adjustment;
            _currentParameter.PMax = model.curr_pmax;
            _currentParameter.Assign(_originalParameter);

            OnAssignedCurrentParameter();
        }

        public bool Active
        {
            get { return _currentParameter.Active; }
            set
            {
                // Setting the same value returns early, so no Modified notification is raised.
                if (value == _currentParameter.Active) return;
                _currentParameter.Active = value;

                Section?.SimulationCore.Modified();
            }
        }

        public virtual double Adjustment
        {
            get { return _currentParameter.Adjustment; }
            set
            {
                if (value == _currentParameter.Adjustment) return;
                _currentParameter.Adjustment = value;

                Section?.SimulationCore.Modified();
                // Runs after Modified, so the subclass hook sees the new adjustment already
                // stored.
                OnAdjustmentChange();
            }
        }

        public IDrosselArmatur Armatur
        {
            get { return Produkt as IDrosselArmatur; }
        }

        public abstract DruckVerlust Druckverlust
        {
            get;
        }

        public ParameterBase CurrentParameter
        {
            get { return _currentParameter; }
        }

        public int Hierarchy { get; set; }

        public virtual KvWert KvSoll
        {
            get { return KvWert.FromM3ProH(_currentParameter.KvSoll); }
            set
            {
                // Changes under 0.01 m³/h are ignored: with 2.500 stored, setting 2.505 does
                // nothing.
                if (M.Abs(_currentParameter.KvSoll - value.InM3ProH) < 0.01) return;
                _currentParameter.KvSoll = value.InM3ProH;

                Section?.SimulationCore.Modified();
            }
        }

        public abstract double MaxAdjustment
        {
            get;
        }

        public abstract double MinAdjustment
        {
            get;
        }

        public string Name
        {
            get { return Id; }
        }

        public ParameterBase OriginalParameter
        {
            get { return _originalParameter; }
        }

        public virtual DruckVerlust PMax
        {
            get { return DruckVerlust.FromHPa(_currentParameter.PMax); }
            set
            {
                // PMax is stored as whole hPa, so the value is truncated: 12.7 hPa stores 12, and
                // setting 12.3 afterwards counts as no change.
                if (_currentParameter.PMax == (int)value.InHPa) return;
                _currentParameter.PMax = (int)value.InHPa;

                Section?.SimulationCore.Modified();
            }
        }

        public int SectionDn
        {
            get { return Section.Dn; }
        }

        public string SectionId
        {
            get { return Section.Id; }
        }

        public Temperatur Temp
        {
            get
            {
                // Returns zero instead of reading from a missing section.
                if (Section == null) return Temperatur.Zero;

                return Section.Eingangstemperatur;
            }
        }

        /// <summary>
        /// Copies the base data first, then both parameter sets, then runs the hook before taking
        /// over Hierarchy.
        /// </summary>
        public virtual void Assign(BaseValve valve)
        {
            base.Assign(valve);

            _originalParameter.Assign(valve._originalParameter);
            _currentParameter.Assign(valve._currentParameter);

            OnAssignedCurrentParameter();

            Hierarchy = valve.Hierarchy;
        }

        public void GetChangeLog(IList<string> sc)
        {
            // Adjustment differences count only above 0.001; Active and PMax are compared exactly,
            // and each difference adds one formatted line.
            if (M.Abs(_originalParameter.Adjustment - _currentParameter.Adjustment) > 0.001)
                sc.Add(string.Format(Resources.ValveBase_Setting_AdjustmentChange,
                                     Id, Section?.Id,
                                     _originalParameter.Adjustment, _currentParameter.Adjustment));

            if (_originalParameter.Active != _currentParameter.Active)
                sc.Add(string.Format(Resources.ValveBase_Setting_ValveNotActive, Id, Section?.Id));

            if (_originalParameter.PMax != _currentParameter.PMax)
                sc.Add(string.Format(Resources.ValveBase_Setting_PMAX, Id, Section?.Id, _originalParameter.PMax, _currentParameter.PMax));
        }

        /// <summary>
        /// Counts the boiler's flow paths that contain this valve's section; with no section the
        /// result is 0.
        /// </summary>
        public int GetFlowpathCount()
        {
            if (Section == null) return 0;
            return Section.Boiler.Flowpathes.Count(f => f.Sections.Contains(Section));
        }

        /// <summary>
        /// Restores the current set from the original set, lets subclasses react, then marks the
        /// simulation as modified.
        /// </summary>
        public void Reset()
        {
            _currentParameter.Assign(_originalParameter);
            OnAssignedCurrentParameter();

            Section?.SimulationCore.Modified();
        }

        protected virtual void OnAssignedCurrentParameter()
        {
        }

        public void ResetAll()
        {
            Reset();
        }

        /// <summary>
        /// The original set goes into the plain fields and the current set into the curr_ fields;
        /// dp comes from the subclass's Druckverlust and v from the section flow, so Section must
        /// be set.
        /// </summary>
        public T Save<T>() where T : basevalve, new()
        {
            var model = base.Save<T>();

            model.kv = _originalParameter.KvSoll;
            model.active = _originalParameter.Active;
            model.adjustment = _originalParameter.Adjustment;
            model.pmax = _originalParameter.PMax;

            model.curr_kv = _currentParameter.KvSoll;
            model.curr_active = _currentParameter.Active;
            model.curr_adjustment = _currentParameter.Adjustment;
            model.curr_pmax = _currentParameter.PMax;

            model.dp = Druckverlust.InHPa;

            model.v = Section.Vs.InLtrProH;

            return model;
        }

        /// <summary>
        /// Stores the given object itself rather than copying it, so later changes to that object
        /// affect this valve; unlike Reset, it neither runs the hook nor raises Modified.
        /// </summary>
        public bool TrySetCurrentParameter(ParameterBase parameter)
        {
            var valveParameter = parameter as ValveParameter;
            if (valveParameter == null) return false;

            _currentParameter = valveParameter;
            return true;
        }
        protected virtual void OnAdjustmentChange()
        {
        }
    }
}
