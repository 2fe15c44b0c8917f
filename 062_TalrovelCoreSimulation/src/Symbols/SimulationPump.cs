/*
 * Wraps a stored pump model as a simulation symbol. The constructor builds an
 * EingestelltesPumpenProdukt from the model fields and from the product that SetProdukt resolved,
 * and Save writes the same fields back. Two PumpParameter objects track edits. _originalParameter
 * is the state captured at construction, while CurrentParameter pushes each edit into the pump
 * through ParamaterChanged; ResetAll and GetChangeLog compare against or restore that captured
 * state. While the boiler is in disinfection mode, the delta p, mode, level and working-area reads
 * switch to fixed values, and any pump property change marks the simulation as not simulated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Simulation.Contracts;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Parameter;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Core.Simulation.Tools;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Simulation.Symbols
{
    public class SimulationPump : Symbol, IParameterObject
    {
        /// <summary>
        /// The reference is readonly and only the constructor assigns values into it, so it keeps
        /// the loaded state that ResetAll restores and GetChangeLog compares against.
        /// </summary>
        protected readonly PumpParameter _originalParameter = new PumpParameter();
        private List<Flowpath> _flowpathes = new List<Flowpath>();

        /// <summary>
        /// Produkt is already set here, because the base Symbol constructor calls the overridden
        /// SetProdukt before this body runs; it is null only when the DatanormLink was empty.
        /// </summary>
        public SimulationPump(Section section, pump model) : base(section, model)
        {
            // The stored pressure p is in hPa and is turned into a head in cm for the target
            // operation point; Save converts the current head in cm back to hPa.
            Pump = new EingestelltesPumpenProdukt
            {
                PhysicalPump = (IPhysicalPump)Produkt,
                PumpLevelId = model.curr_levelid,
                DeltaP = model.curr_deltap,
                PumpOperationMode = (PumpOperationMode)model.curr_mode,
                TargetOperationPoint = new PumpOperationPoint(model.v, Druck.FromHPa(model.p).AsHeight().InCm),
                VolumenstromInLiterProH = model.v
            };
            // Every pump property change clears IsSimulated through PumpPropertyChanged.
            Pump.PropertyChanged += PumpPropertyChanged;

            _originalParameter.AssignFromPump(Pump);
            var currentParameter = new PumpParameter();
            currentParameter.ParamaterChanged += SimulationPump_ParamaterChanged;
            // CurrentParameter is set before AssignFromPump because the ParamaterChanged handler
            // casts CurrentParameter; an event raised during assignment would otherwise find it
            // null.
            this.CurrentParameter = currentParameter;
            currentParameter.AssignFromPump(Pump);
        }

        public string Company => Pump?.PhysicalPump?.DatanormLink.HerstellerId;

        public ParameterBase CurrentParameter { get; private set; }


        public Druck DeltaP
        {
            // In disinfection the reported value is 1.5 times the stored one, so a stored 200 hPa
            // reads as 300 hPa; the setter writes the stored, unscaled value.
            get => Druck.FromHPa(Section.Boiler.Mode == SimulationMode.Disinfect && Pump != null ? 1.5 * Pump.DeltaP : Pump.DeltaP);
            set
            {
                // An unchanged value returns early, so Modified is not raised.
                if (Pump.DeltaP == value.InHPa)
                {
                    return;
                }
                Pump.DeltaP = value.InHPa;
                Section.SimulationCore.Modified();
            }
        }

        public override string Description
        {
            get
            {
                var description = Name;
                // The level ID is appended only in characteristic-line mode with a physical pump
                // and a non-empty ID; in disinfection Level is MaxLevel, so that level's ID is
                // shown.
                if (Pump.PhysicalPump != null && this.PumpMode == PumpOperationMode.CharacteristicLine && this.Level != null && string.CompareOrdinal(this.Level.ID, string.Empty) != 0)
                {
                    description += " - " + this.Level.ID;
                }

                return description;
            }
        }

        public List<Flowpath> Flowpathes => _flowpathes;

        public bool IsInWorkingArea
        {
            get
            {
                // Disinfection skips the flow check.
                if (Section.Boiler.Mode == SimulationMode.Disinfect)
                {
                    return true;
                }

                var level = Pump.PhysicalPump.GetLevel(Pump.PumpLevelId);

                // Without a level both limits fall back to 0, so in characteristic-line mode any
                // positive section flow counts as outside the working area.
                var maxVolumenstromInLtrProH = this.GetMaxVolumenstromInLtrProH(level) ?? 0;
                var minVolumenstromInLtrProH = this.GetMinVolumenstromInLtrProH(level) ?? 0;

                // Only characteristic-line mode is checked against the limits; any other mode
                // returns true.
                if (this.PumpMode == PumpOperationMode.CharacteristicLine)
                {
                    if (Section.Vs.InLtrProH > maxVolumenstromInLtrProH)
                    {
                        return false;
                    }

                    if (Section.Vs.InLtrProH < minVolumenstromInLtrProH)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// The upper limit is two thirds of the largest flow among the level's data points, so a
        /// largest flow of 3000 l/h gives 2000 l/h; it is null when there is no level.
        /// </summary>
        private double? GetMaxVolumenstromInLtrProH(IPumpLevel level)
        {
            return level?.DataPoints.Max(p => p.Volumenstrom) * 2 / 3;
        }

        /// <summary>
        /// The lower limit is one third of that same largest flow, so 3000 l/h gives 1000 l/h.
        /// </summary>
        private double? GetMinVolumenstromInLtrProH(IPumpLevel level)
        {
            return level?.DataPoints.Max(p => p.Volumenstrom) / 3;
        }

        public IPumpLevel Level
        {
            get
            {
                // Disinfection reports the pump's highest level regardless of PumpLevelId.
                if (Section.Boiler.Mode == SimulationMode.Disinfect)
                {
                    return MaxLevel;
                }
                else
                {
                    return Pump.PhysicalPump?.GetLevel(Pump.PumpLevelId);
                }
            }
        }

        public IPumpLevel MaxLevel => Pump?.PhysicalPump?.MaxLevel;

        public override SimulationMessage[] Messages
        {
            get
            {
                var messages = new List<SimulationMessage>();
                // IsInWorkingArea dereferences PhysicalPump outside disinfection, so it is only
                // evaluated in the branch where a physical pump exists.
                if (Pump.PhysicalPump == null)
                {
                    messages.Add(new SimulationMessage(this, SimulationMessageType.Warning, Resources.Pump_Message_InvalidName, "circulation/Messages/NoRealPump.htm"));
                }
                else
                {
                    if (!this.IsInWorkingArea)
                    {
                        var level = Pump.PhysicalPump.GetLevel(Pump.PumpLevelId);

                        Volumenstrom maxVolumenstrom = Volumenstrom.FromLtrProH(this.GetMaxVolumenstromInLtrProH(level) ?? 0);
                        Volumenstrom minVolumenstrom = Volumenstrom.FromLtrProH(this.GetMinVolumenstromInLtrProH(level) ?? 0);

                        // The out-of-range text lists the section flow, the lower and upper limits
                        // and the level ID, which is empty when there is no level.
                        messages.Add(new SimulationMessage(this, SimulationMessageType.Warning, Resources.Pump_Message_OutOfRange + string.Format(Resources.Message_SimulationPump_required_flow_rate, VolumenstromLhGlobalizer.Global.GetDisplayString(Section.Vs), VolumenstromLhGlobalizer.Global.GetDisplayString(minVolumenstrom), VolumenstromLhGlobalizer.Global.GetDisplayString(maxVolumenstrom), level?.ID ?? ""), "circulation/Messages/PumpOutOfArea.htm"));
                    }
                }

                // Union merges these warnings with the base messages and drops duplicates.
                return base.Messages.Union(messages).ToArray();
            }
        }

        public IPumpLevel MinLevel => Pump?.PhysicalPump?.MinLevel;

        public string Model => Pump?.PhysicalPump?.Model ?? string.Empty;

        public string Name
        {
            get
            {
                if (Pump.PhysicalPump == null) return Resources.Pump_Message_InvalidName;

                // The name is the model, then " / " and the voltage when it is not empty, then " /
                // PN " and the nominal pressure when it is present.
                var name = Pump.PhysicalPump.Model;
                if (string.Compare(Pump.PhysicalPump.Voltage, string.Empty, false) != 0)
                {
                    name += string.Format(" / {0}", Pump.PhysicalPump.Voltage);
                }
                var physicalPump = Pump.PhysicalPump as IPhysicalPump;
                if (physicalPump != null && !string.IsNullOrEmpty(physicalPump.NominalerDruck))
                {
                    name += string.Format(" / PN {0}", physicalPump.NominalerDruck);
                }
                return name;
            }
        }

        public ParameterBase OriginalParameter => _originalParameter;

        /// <summary>
        /// Converts the current operation point's head in cm into a pressure in hPa.
        /// </summary>
        public Druck P => Druck.FromHPa(DruckVerlust.FromHeight(Länge.FromCm(Pump.CurrentOperationPoint.FörderHöheInCm)).InHPa);
        /// <summary>
        /// Power input for the current flow and pressure; it is 0 without a physical pump.
        /// </summary>
        public double P1 => Pump?.PhysicalPump?.BerechneLeistungsAufnahme(V.InLtrProH, P.InHPa) ?? 0;

        public EingestelltesPumpenProdukt Pump { get; }

        public PumpOperationMode PumpMode
        {
            get
            {
                // Disinfection forces Pump mode whatever is stored; with no pump at all the mode
                // reads as DeltaPConstant.
                if (Section.Boiler.Mode == SimulationMode.Disinfect && Pump != null)
                {
                    return PumpOperationMode.CharacteristicLine;
                }
                else if (Pump == null)
                {
                    return PumpOperationMode.DeltaPConstant;
                }

                return Pump.PumpOperationMode;
            }
            set
            {
                // An unchanged mode returns early, so Modified is not raised.
                if (value == Pump.PumpOperationMode)
                {
                    return;
                }
                Pump.PumpOperationMode = value;
                Section.SimulationCore.Modified();
            }
        }

        public Volumenstrom V
        {
            // The getter reads the pump's current operation point, not the requested flow that the
            // setter writes.
            get => Volumenstrom.FromLtrProH(Pump.CurrentOperationPoint.VolumenstromInLiterProH);
            set => Pump.VolumenstromInLiterProH = value.InLtrProH;
        }

        public void GetChangeLog(IList<string> sc)
        {
            // Unchanged parameters add no line.
            if (CurrentParameter.Equals(_originalParameter))
            {
                return;
            }

            // Characteristic-line mode logs the level ID, and any other mode logs the stored delta
            // p in hPa.
            if (this.PumpMode == PumpOperationMode.CharacteristicLine)
            {
                sc.Add(string.Format(Resources.Pump_ChangeLog1,
                    Id,
                    Section.Id,
                    this.Company,
                    Pump.PhysicalPump?.Model,
                    Pump.PhysicalPump?.Voltage,
                    Pump.PhysicalPump?.GetLevel(Pump.PumpLevelId)?.ID
                ));
            }
            else
            {
                sc.Add(string.Format(Resources.Pump_ChangeLog2,
                    Id,
                    Section.Id,
                    this.Company,
                    Pump.PhysicalPump?.Model,
                    Pump.PhysicalPump?.Voltage,
                    Pump.DeltaP
                ));
            }
        }

        public void ResetAll()
        {
            // The pump is reset, and CurrentParameter takes the reset values from it.
            _originalParameter.Copy2Pump(this.Pump);
            ((PumpParameter)CurrentParameter).AssignFromPump(this.Pump);
            // Reports the reset to the simulation core.
            Section.SimulationCore.Modified();
        }

        public pump Save()
        {
            // The base Save<pump> fills the shared fields; only the pump-specific values are set
            // below.
            var savedPump = Save<pump>();
            savedPump.v = Pump.CurrentOperationPoint.VolumenstromInLiterProH;
            savedPump.p = DruckVerlust.FromHeight(Länge.FromCm(Pump.CurrentOperationPoint.FörderHöheInCm)).InHPa;
            // Without a PhysicalPump the company and order number are saved as null.
            savedPump.curr_company = Pump.PhysicalPump?.DatanormLink.HerstellerId;
            savedPump.curr_ordernumber = Pump.PhysicalPump?.DatanormLink.ArtikelId;
            savedPump.curr_levelid = Pump.PumpLevelId;
            savedPump.curr_deltap = Pump.DeltaP;
            // Stored as an int; the constructor casts it back to PumpOperationMode.
            savedPump.curr_mode = (int)Pump.PumpOperationMode;
            return savedPump;
        }

        public override string ToString()
        {
            string description = null;
            if (Pump.PhysicalPump != null)
            {
                // The format with power is used only for a positive power; otherwise the text
                // without power is used.
                var power = Pump.PhysicalPump.BerechneLeistungsAufnahme(V.InLtrProH, P.InHPa);
                if (power>0)
                {
                    description = string.Format(ResourceStringConverter.Convert(Resources.Pump_ToString1), Description, VolumenstromLhGlobalizer.Global.GetDisplayString(V), DruckHPaGlobalizer.Global.GetDisplayString(P), power);
                }
            }

            if (description == null)
            {
                description = string.Format(ResourceStringConverter.Convert(Resources.Pump_ToString2), Description, VolumenstromLhGlobalizer.Global.GetDisplayString(V), DruckHPaGlobalizer.Global.GetDisplayString(P));
            }

            var messageDescription = SimulationObjectExtensions.GetTooltipMessages(this, Section.Boiler);

            // Tooltip messages are appended only when there are any.
            if (messageDescription != null)
            {
                description += messageDescription;
            }

            return description;
        }

        public bool TrySetCurrentParameter(ParameterBase parameter)
        {
            var pastParameter = parameter as PumpParameter;
            // A parameter of another type is refused and the current state is left unchanged.
            if (pastParameter == null)
            {
                return false;
            }
            ((PumpParameter)CurrentParameter).ParamaterChanged -= SimulationPump_ParamaterChanged;
            CurrentParameter = parameter;
            // The new values are copied into the pump before the handler is attached.
            pastParameter.Copy2Pump(Pump);
            pastParameter.ParamaterChanged += new EventHandler(SimulationPump_ParamaterChanged);
            return true;
        }

        protected override void SetProdukt()
        {
            try
            {
                // Any failure in this lookup falls back to a fixed neutral product link.
                Produkt = Section.SimulationCore.ProductData.TechnischeDatenRepository.GetProdukt<IPhysicalPump>(DatanormLink);
            }
            catch
            {
                Produkt = Section.SimulationCore.ProductData.TechnischeDatenRepository.GetProdukt<IPhysicalPump>(new DatanormLink("neutral", "ZPU-100"));
            }
        }

        private void PumpPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any pump property change marks the simulation core as not simulated.
            Section.Boiler.SimulationCore.IsSimulated = false;
        }

        /// <summary>
        /// Pushes each edit of the active CurrentParameter into the pump.
        /// </summary>
        private void SimulationPump_ParamaterChanged(object sender, EventArgs e)
        {
            ((PumpParameter)CurrentParameter).Copy2Pump(Pump);
        }
    }
}
