/*
 * Models one circulation system fed from a single boiler, or a cooler when the allowed temperature
 * spread is negative, and balances flow through its flowpaths. The constructor builds sections and
 * flowpaths from a saved model, links sections, numbers valves and assigns exactly one pump per
 * flowpath. Simulate either runs one balance pass (SimulationInternal) or, in Disinfect mode,
 * repeats that pass while raising the output temperature. Each balance pass shifts flow between
 * flowpaths until pump pressure and pressure loss match within the core tolerance, then recomputes
 * section temperatures. Messages, the change log and Save read the state left behind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Parameter;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Core.Simulation.Tools;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Pumpen;
namespace Talrovel.Core.Simulation.Symbols;


public class Boiler : SimulationRootObject, IParameterObject
{
	/// <summary>
	/// Largest gap in hPa between pump pressure and pressure loss found in the current search round
	/// of SimulationInternal; RefreshUi reports it as progress.
	/// </summary>
	private double _maxdiff;

	private readonly BoilerParameter _originalParameter = new BoilerParameter();

	private BoilerParameter _currentParameter = new BoilerParameter();

	private SimulationMode _mode;

	/// <summary>
	/// Set after the first failed product lookup so TryGetThermoBoxProdukt stops querying the
	/// repository again.
	/// </summary>
	private bool _noFrischwasserStationAvailable;

	private Leistung _power;

	/// <summary>
	/// Counts BalancingFlowpath calls so the UI is refreshed only on every 50th call.
	/// </summary>
	private int _progressCounter;

	/// <summary>
	/// Output temperature used only while Mode is Disinfect; the normal output temperature lives in
	/// _currentParameter.Tww.
	/// </summary>
	private Temperatur _twwDisinfect;

	public bool CanDisinfect
	{
		get
		{
			return !IsCooler;
		}
	}

	public ParameterBase CurrentParameter => _currentParameter;

	public bool IsCooler
	{
		get
		{
			// A negative allowed spread marks the system as a cooler; zero or positive means a
			// heater.
			return MaxTempDiff < TemperaturDifferenz.FromKelvin(0.0);
		}
	}

	public bool IsDisinfected { get; private set; }

	public TemperaturDifferenz MaxTempDiff
	{
		get
		{
			return TemperaturDifferenz.FromKelvin(_currentParameter.MaxTempDiff);
		}
		set
		{
			// Changes smaller than double.Epsilon kelvin are ignored, so setting the same value
			// does not flag the core as modified.
			if (Math.Abs((value - TemperaturDifferenz.FromKelvin(_currentParameter.MaxTempDiff)).InKelvin) > double.Epsilon)
			{
				_currentParameter.MaxTempDiff = value.InKelvin;
				SimulationCore.Modified();
			}
		}
	}

	public int MaxValveHierachy { get; private set; }

	public override SimulationMessage[] Messages
	{
		get
		{
			List<SimulationMessage> list = new List<SimulationMessage>();
			// Before any simulation only the "not simulated" warning is returned, because the
			// result values below would not be meaningful yet.
			if (!SimulationCore.IsSimulated)
			{
				list.Add(new SimulationMessage(this, SimulationMessageType.Warning, string.Format(Resources.Message_Zirkulationssystem_x_ist_nicht_simuliert, Id), string.Empty));
				return list.ToArray();
			}
			foreach (Flowpath flowpathe in Flowpathes)
			{
				list.AddRange(flowpathe.Messages);
			}
			foreach (SimulationPump pump in Pumps)
			{
				list.AddRange(pump.Messages);
			}
			foreach (Section section in Sections)
			{
				list.AddRange(section.Messages);
			}
			// The valve with the largest pressure loss is the one named in the message; a PMax of
			// zero means that valve has no limit.
			ThermValve thermValve = ThermValves?.OrderByDescending((ThermValve v) => v.Druckverlust).FirstOrDefault();
			if (ThermValves == null || !ThermValves.All((ThermValve v) => v.PMax == DruckVerlust.Zero || v.Druckverlust < v.PMax))
			{
				MaxDpThermVentilSimulationMessage thermValveMessage = new MaxDpThermVentilSimulationMessage(thermValve, string.Empty);
				list.Add(thermValveMessage);
			}
			Valve valve = Valves?.OrderByDescending((Valve v) => v.Druckverlust).FirstOrDefault();
			if (Valves == null || !Valves.All((Valve v) => v.PMax == DruckVerlust.Zero || v.Druckverlust < v.PMax))
			{
				MaxDpStatVentilSimulationMessage valveMessage = new MaxDpStatVentilSimulationMessage(valve, string.Empty);
				list.Add(valveMessage);
			}
			// First() throws when there are no sections, so this property needs at least one
			// section once the system is simulated.
			Section section2 = Sections.OrderByDescending((Section s) => s.V).First();
			if (section2.V > SimulationCore.VMax)
			{
				MaxFließgeschwindigkeitSimulationMessage flowSpeedMessage = new MaxFließgeschwindigkeitSimulationMessage(section2, string.Empty);
				list.Add(flowSpeedMessage);
			}
			Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IFrischwasserStation frischwasserStation = TryGetThermoBoxProdukt();
			if (frischwasserStation != null)
			{
				// The flow of the first section of the first flowpath is compared against the
				// station's minimum flow; with no flowpath or section the check is skipped.
				Section section3 = Flowpathes.FirstOrDefault()?.Sections.FirstOrDefault();
				if (section3 != null)
				{
					Volumenstrom vs = section3.Vs;
					Volumenstrom minimumVolumenstrom = frischwasserStation.MindestVolumenstrom;
					if (vs < minimumVolumenstrom)
					{
						list.Add(new SimulationMessage(this, SimulationMessageType.Warning, string.Format(Resources.Message_errechneter_Zirkulationsvolumenstrom_zu_klein, VolumenstromLhGlobalizer.Global.GetDisplayString(vs), VolumenstromLhGlobalizer.Global.GetDisplayString(minimumVolumenstrom)), string.Empty));
					}
				}
			}
			// A _power of zero disables this check; the loss is negated because heat gain shows up
			// as negative loss.
			if (IsCooler && _power > Leistung.Zero)
			{
				Leistung wärmeverlust = GetWärmeverlust() * -1.0;
				if (wärmeverlust > _power)
				{
					list.Add(new SimulationMessage(this, SimulationMessageType.Warning, string.Format(Resources.Message_Wärmegewinne_in_Kaltwasserzirkulation_zu_groß, DisplayStringExtensionMethods.GetGlobalDisplayStringInW(wärmeverlust), DisplayStringExtensionMethods.GetGlobalDisplayStringInW(_power)), string.Empty));
				}
			}
			// The success message is added only when no error or warning was collected, and its
			// text depends on mode and on heater or cooler.
			if (!list.Any((SimulationMessage m) => m.MsgType == SimulationMessageType.Error || m.MsgType == SimulationMessageType.Warning))
			{
				string item;
				if (_mode == SimulationMode.Normal)
				{
					if (IsCooler)
					{
						BoilerParameter currentParameter = _currentParameter;
						Temperatur temperatur = Temperatur.FromGradC(currentParameter.Tww);
						// The far end of the allowed spread is Tww minus MaxTempDiff; for example
						// Tww 60 with MaxTempDiff 5 gives 55, and a negative spread in a cooler
						// gives a value above Tww.
						Temperatur temperatur2 = Temperatur.FromGradC(temperatur.InGradC - currentParameter.MaxTempDiff);
						Temperatur maximumTemperature = GetMaximumTemperature(out var maximumTemperatureSectionId);
						item = string.Format(Resources.Message_Temperaturspreizung_wird_eingehalten, TemperaturGlobalizer.Global.GetDisplayString(temperatur), TemperaturGlobalizer.Global.GetDisplayString(temperatur2), base.Id, TemperaturGlobalizer.Global.GetDisplayString(maximumTemperature));
					}
					else
					{
						BoilerParameter currentParameter = _currentParameter;
						Temperatur temperatur3 = Temperatur.FromGradC(currentParameter.Tww);
						Temperatur temperatur4 = Temperatur.FromGradC(temperatur3.InGradC - currentParameter.MaxTempDiff);
						Temperatur minimumTemperature = GetMinimumTemperature(out var minimumTemperatureSectionId);
						item = string.Format(Resources.Message_Temperaturspreizung_HZ_wird_eingehalten, TemperaturGlobalizer.Global.GetDisplayString(temperatur3), TemperaturGlobalizer.Global.GetDisplayString(temperatur4), base.Id, TemperaturGlobalizer.Global.GetDisplayString(minimumTemperature));
					}
				}
				else
				{
					Temperatur minimumTemperature2 = GetMinimumTemperature(out var minimumTemperatureSectionId2);
					item = string.Format(Resources.Message_Desinfektion_erfolgreich, TemperaturGlobalizer.Global.GetDisplayString(minimumTemperature2));
				}
				list.Add(new SimulationMessage(this, SimulationMessageType.Success, item, string.Empty));
			}
			return list.ToArray();
		}
	}

	public SimulationMode Mode
	{
		get
		{
			return _mode;
		}
		set
		{
			if (value != _mode)
			{
				_mode = value;
			}
		}
	}

	public ParameterBase OriginalParameter => _originalParameter;

	public Temperatur OutputTemperature
	{
		get
		{
			// In any mode other than Disinfect the normal parameter temperature is returned.
			if (Mode != SimulationMode.Disinfect)
			{
				return Temperatur.FromGradC(_currentParameter.Tww);
			}
			return _twwDisinfect;
		}
		set
		{
			// In Disinfect mode the setter writes only _twwDisinfect and leaves the parameter
			// temperature untouched; either way a real change redistributes section temperatures
			// and flags the core as modified.
			if (Mode == SimulationMode.Disinfect)
			{
				if (Math.Abs((value - _twwDisinfect).InKelvin) > double.Epsilon)
				{
					_twwDisinfect = value;
					Sections.AllocateTemp(Flowpathes, OutputTemperature);
					SimulationCore.Modified();
				}
				return;
			}
			if (Math.Abs((value - Temperatur.FromGradC(_currentParameter.Tww)).InKelvin) > double.Epsilon)
			{
				_currentParameter.Tww = value.InGradC;
				Sections.AllocateTemp(Flowpathes, OutputTemperature);
				SimulationCore.Modified();
			}
		}
	}

	public List<SimulationPump> Pumps { get; } = new List<SimulationPump>();


	[Browsable(false)]
	public SimulationCore SimulationCore { get; }

	/// <summary>
	/// Flattens the symbols of every section, in section order.
	/// </summary>
	public IEnumerable<Symbol> Symbols => Sections.SelectMany((Section s) => s.Symbols);

	public List<ThermValve> ThermValves
	{
		// Builds a new list on each call and returns it empty when the core disables valves, so
		// callers then see no valve limits.
		get
		{
			List<ThermValve> list = new List<ThermValve>();
			if (!SimulationCore.DisableValves)
			{
				foreach (Section section in Sections)
				{
					foreach (ThermValve thermValve in section.ThermValves)
					{
						list.Add(thermValve);
					}
				}
			}
			return list;
		}
	}

	public List<Valve> Valves
	{
		get
		{
			// Same rule as ThermValves: a fresh list, empty while valves are disabled.
			List<Valve> list = new List<Valve>();
			if (!SimulationCore.DisableValves)
			{
				foreach (Section section in Sections)
				{
					foreach (Valve valve in section.Valves)
					{
						list.Add(valve);
					}
				}
			}
			return list;
		}
	}

	/// <summary>
	/// Sections must be built before flowpaths, because each Flowpath is given the finished
	/// Sections collection to resolve its members.
	/// </summary>
	public Boiler(SimulationCore dcsdata, boiler model)
		: base(dcsdata.MaterialRepository, dcsdata.ManufacturerRepository, model)
	{
		SimulationCore = dcsdata;
		_twwDisinfect = Temperatur.FromGradC(model.tww_disinfect);
		_originalParameter.Tww = model.tww;
		_currentParameter.Tww = model.curr_tww;
		_originalParameter.MaxTempDiff = model.maxtempdiff;
		// Original and current spread both start from the same stored value, so they differ only
		// after an edit in this session.
		_currentParameter.MaxTempDiff = model.maxtempdiff;
		// Enum.Parse matches the model mode by name, ignoring case, and throws if no
		// SimulationMode has that name.
		Mode = (SimulationMode)Enum.Parse(typeof(SimulationMode), model.mode.ToString(), ignoreCase: true);
		// A stored power within 0.1 of double.MaxValue is read as no power, which turns off the
		// heat-gain check in Messages.
		_power = ((Math.Abs(model.power - double.MaxValue) > 0.1) ? Leistung.FromKW(model.power) : Leistung.Zero);
		foreach (section section in model.sectionlist)
		{
			_sections.Add(new Section(SimulationCore, this, section));
		}
		foreach (flowpath flowpath in model.flowpathlist)
		{
			_flowpathes.Add(new Flowpath(SimulationCore, this, flowpath, Sections));
		}
		// A model with the id "dummy" skips linking, temperature setup and pump assignment, so it
		// has no pump list and no valve hierarchy.
		if (model.id != "dummy")
		{
			PrepareSimulation();
			Sections.AllocateTemp(Flowpathes, OutputTemperature);
			CreatePumpList();
		}
		// Start flows are set only after sorting, using each flowpath's previous target flow or
		// the 50 l/h default.
		_flowpathes.Sort();
		SetStartVolume();
	}

	/// <summary>
	/// Adds a line only for values that differ from the original by more than double.Epsilon, then
	/// appends the entries of every valve and pump.
	/// </summary>
	public void GetChangeLog(IList<string> stringList)
	{
		if (Math.Abs(_originalParameter.Tww - _currentParameter.Tww) > double.Epsilon)
		{
			stringList.Add(string.Format(IsCooler ? Resources.Cooler_ChangeLog : Resources.Boiler_ChangeLog, Id, _originalParameter.Tww, _currentParameter.Tww));
		}
		if (Math.Abs(_originalParameter.MaxTempDiff - _currentParameter.MaxTempDiff) > double.Epsilon)
		{
			stringList.Add(string.Format(Resources.DCSData_ChangeLog_TempDif, _originalParameter.MaxTempDiff, _currentParameter.MaxTempDiff));
		}
		foreach (Section section in Sections)
		{
			foreach (Valve valve in section.Valves)
			{
				valve.GetChangeLog(stringList);
			}
			foreach (ThermValve thermValve in section.ThermValves)
			{
				thermValve.GetChangeLog(stringList);
			}
		}
		foreach (SimulationPump pump in Pumps)
		{
			pump.GetChangeLog(stringList);
		}
	}

	/// <summary>
	/// Returns zero and an empty id when there are no flowpaths; on equal lengths the first
	/// flowpath found is kept.
	/// </summary>
	public Länge GetLongestFlowPath(out string fplId)
	{
		fplId = string.Empty;
		Länge l = Länge.Zero;
		foreach (Flowpath flowpathe in Flowpathes)
		{
			if (l < flowpathe.Length)
			{
				l = flowpathe.Length;
				fplId = flowpathe.Id;
			}
		}
		return l;
	}

	/// <summary>
	/// The search starts at zero speed, so with no moving section the id stays empty.
	/// </summary>
	public StrömungsGeschwindigkeit GetMaximumFlowSpeed(out string maximumFlowSpeedSectionId)
	{
		maximumFlowSpeedSectionId = string.Empty;
		StrömungsGeschwindigkeit strömungsGeschwindigkeit = StrömungsGeschwindigkeit.Zero;
		foreach (Section section in Sections)
		{
			if (section.V > strömungsGeschwindigkeit)
			{
				maximumFlowSpeedSectionId = section.Id;
				strömungsGeschwindigkeit = section.V;
			}
		}
		return strömungsGeschwindigkeit;
	}

	public Temperatur GetMaximumTemperature(out string maximumTemperatureSectionId)
	{
		// Starting at Temperatur.MinValue lets any section win the first comparison; with no
		// sections the id stays empty.
		Temperatur temperatur = Temperatur.MinValue;
		maximumTemperatureSectionId = string.Empty;
		foreach (Section section in Sections)
		{
			if (section.OutputTemperature > temperatur)
			{
				maximumTemperatureSectionId = section.Id;
				temperatur = section.OutputTemperature;
			}
		}
		return temperatur;
	}

	/// <summary>
	/// Returns null when there are no sections; on equal speeds the first section found is kept.
	/// </summary>
	public Section GetMaxVSection()
	{
		Section section = null;
		foreach (Section section2 in Sections)
		{
			if (section == null || section2.V > section.V)
			{
				section = section2;
			}
		}
		return section;
	}

	public Temperatur GetMinimumTemperature(out string minimumTemperatureSectionId)
	{
		// The 1000 °C starting value is returned, with an empty id, when no section is colder or
		// there are no sections.
		Temperatur temperatur = Temperatur.FromGradC(1000.0);
		minimumTemperatureSectionId = string.Empty;
		foreach (Section section in Sections)
		{
			if (section.OutputTemperature < temperatur)
			{
				minimumTemperatureSectionId = section.Id;
				temperatur = section.OutputTemperature;
			}
		}
		return temperatur;
	}

	public int GetSectionFlowpathCount(Section section)
	{
		// A section shared by several flowpaths is counted once per flowpath that contains it.
		return Flowpathes.Count((Flowpath f) => f.Sections.Contains(section));
	}

	/// <summary>
	/// Sums LxQw over the sections reached through the flowpaths, counting each shared section once
	/// and skipping sections with a FlowpathMark; the optional filter narrows the set further. For
	/// example, two flowpaths sharing section A add A's value only once.
	/// </summary>
	public Leistung GetWärmeverlust(Func<Section, bool> value = null)
	{
		Leistung result = Leistung.Zero;
		List<Section> list = new List<Section>();
		foreach (Flowpath flowpathe in Flowpathes)
		{
			foreach (Section section in flowpathe.Sections)
			{
				if (!list.Contains(section) && string.IsNullOrEmpty(section.FlowpathMark))
				{
					if (value == null || value(section))
					{
						result += section.LxQw;
						list.Add(section);
					}
				}
			}
		}
		return result;
	}

	public void LogChanges()
	{
		List<string> list = new List<string>();
		GetChangeLog(list);
		if (list.Any())
		{
			// The change lines are joined into one log entry; with no changes a single "nothing
			// changed" entry is logged instead.
			SimulationCore.OnLog(string.Join("\n", list.ToArray()), Color.Green, withSpacer: true);
		}
		else
		{
			SimulationCore.OnLog(Resources.Simulation_KeineEinstellungenGeändert, Color.Green, withSpacer: true);
		}
	}

	public void Reset()
	{
		// Only this boiler's parameters are restored here; ResetAll also resets valves and pumps.
		_currentParameter.Assign(_originalParameter);
		SimulationCore.Modified();
	}

	public void ResetAll()
	{
		Reset();
		foreach (Section section in Sections)
		{
			foreach (Valve valve in section.Valves)
			{
				valve.ResetAll();
			}
			foreach (ThermValve thermValve in section.ThermValves)
			{
				thermValve.ResetAll();
			}
			// Pumps are reached through the sections, not through the Pumps list, so a "dummy"
			// system still resets its pumps.
			foreach (SimulationPump pump in section.Pumps)
			{
				pump.ResetAll();
			}
		}
	}

	public boiler Save()
	{
		// The original and the current Tww are stored separately, but only the current spread is
		// saved, so after a reload both original and current spread equal the edited value.
		boiler result = Save<boiler>();
		result.tww_disinfect = _twwDisinfect.InGradC;
		result.tww = _originalParameter.Tww;
		result.curr_tww = _currentParameter.Tww;
		result.sectionlist = Sections.Select((Section s) => s.Save()).ToArray();
		result.flowpathlist = Flowpathes.Select((Flowpath f) => f.Save()).ToArray();
		result.maxtempdiff = _currentParameter.MaxTempDiff;
		result.mode = (simulationMode)Enum.Parse(typeof(simulationMode), Mode.ToString(), ignoreCase: true);
		result.power = _power.InKW;
		return result;
	}

	public void Simulate()
	{
		// Each mode runs its own path; any other mode runs no simulation.
		if (_mode == SimulationMode.Normal)
		{
			SimulationInternal();
		}
		if (_mode == SimulationMode.Disinfect)
		{
			Disinfect();
		}
	}

	public void SimulationInternal()
	{
		foreach (SimulationPump pump in Pumps)
		{
			// Clears the thermal-disinfection flag on every pump at the start of the pass.
			pump.Pump.MaxPowerForThermalDisinfection = false;
		}
		SetStartVolume();
		// Starting at 100 percent ensures the loop runs at least once when the tolerance is below
		// that.
		double worstGapPercent = 100.0;
		_maxdiff = SimulationCore.Tolerance;
		List<Flowpath> list = new List<Flowpath>();
		while (worstGapPercent >= SimulationCore.Tolerance && !SimulationCore.IsSimulationCanceled)
		{
			// Each round picks the flowpath with the largest pressure gap among those that are
			// open (POpen below PPump) or still carry flow, and that have not just failed. Because
			// the test requires a larger gap than the previous winner, the final worstGapPercent
			// belongs to the largest gap; for example PPump 200 hPa and DeltaP 190 hPa give 5
			// percent.
			_maxdiff = 0.0;
			Flowpath flowpath = null;
			foreach (Flowpath flowpathe in Flowpathes)
			{
				if (Math.Abs((flowpathe.PPump - flowpathe.DeltaP).InHPa) > _maxdiff && (flowpathe.POpen.InHPa < flowpathe.PPump.InHPa || flowpathe.Vs > Volumenstrom.Zero) && list.IndexOf(flowpathe) == -1)
				{
					flowpath = flowpathe;
					_maxdiff = Math.Abs(flowpathe.PPump.InHPa - flowpathe.DeltaP.InHPa);
					worstGapPercent = _maxdiff * 100.0 / flowpathe.PPump.InHPa;
				}
			}
			// No candidate left means every remaining flowpath is balanced, closed or skipped.
			if (flowpath == null)
			{
				break;
			}
			// A successful balance changes flows everywhere, so the skipped flowpaths get another
			// chance; a failed one is set aside until some other flowpath succeeds.
			if (BalancingFlowpath(flowpath, SimulationCore.Tolerance))
			{
				list.Clear();
			}
			else
			{
				list.Add(flowpath);
			}
		}
		Sections.AllocateTemp(Flowpathes, OutputTemperature);
		// The balanced flow becomes the target flow, which SetStartVolume uses as the start value
		// of the next pass.
		foreach (Flowpath flowpathe2 in Flowpathes)
		{
			flowpathe2.VsSoll = flowpathe2.Vs;
		}
	}

	public override string ToString()
	{
		string text = string.Format(ResourceStringConverter.Convert(Resources.Boiler_ToString), Id, TemperaturGlobalizer.Global.GetDisplayString(OutputTemperature));
		string tooltipMessages = this.GetTooltipMessages(this);
		if (tooltipMessages != null)
		{
			text += tooltipMessages;
		}
		return text;
	}

	public bool TrySetCurrentParameter(ParameterBase parameter)
	{
		if (parameter is PumpParameter parameter2)
		{
			// A pump parameter goes to the pump whose Handle equals this boiler's Handle; Single
			// throws if there is no such pump or more than one.
			return Pumps.Single((SimulationPump p) => p.Handle == base.Handle).TrySetCurrentParameter(parameter2);
		}
		if (!(parameter is BoilerParameter boilerParameter))
		{
			return false;
		}
		// The given object itself becomes the current parameter, without calling
		// SimulationCore.Modified.
		_currentParameter = boilerParameter;
		return true;
	}

	/// <summary>
	/// Applies a flow change in l/h to the flowpath and to each of its sections, updates the
	/// forced-flow branches of those sections and then recomputes all temperatures, so every
	/// balancing step sees updated temperatures.
	/// </summary>
	private void AdjustVolume(Flowpath flowpath, double value)
	{
		flowpath.Vs += Volumenstrom.FromLtrProH(value);
		foreach (Section section in flowpath.Sections)
		{
			section.Vs += Volumenstrom.FromLtrProH(value);
			foreach (FlowSplitter forceFlowBranch in section.ForceFlowBranches)
			{
				forceFlowBranch.Simulate();
			}
		}
		Sections.AllocateTemp(Flowpathes, OutputTemperature);
	}

	/// <summary>
	/// Rebuilds each section flow as the sum of the flowpaths passing through it; for example a
	/// section shared by flowpaths carrying 30 and 20 l/h gets 50 l/h.
	/// </summary>
	private void AllocateVolume()
	{
		ClearSectionVolume();
		foreach (Flowpath flowpathe in Flowpathes)
		{
			foreach (Section section in flowpathe.Sections)
			{
				section.Vs += flowpathe.Vs;
			}
		}
		foreach (Section section2 in Sections)
		{
			foreach (FlowSplitter forceFlowBranch in section2.ForceFlowBranches)
			{
				forceFlowBranch.Simulate();
			}
		}
		Sections.AllocateTemp(Flowpathes, OutputTemperature);
	}

	private bool BalancingFlowpath(Flowpath flowpath, double tolerance)
	{
		DruckVerlust pOpen = flowpath.POpen;
		// A flowpath whose opening pressure reaches the pump pressure cannot flow, so its flow is
		// set to zero and this counts as success.
		if (pOpen.InHPa >= flowpath.PPump.InHPa)
		{
			AdjustVolume(flowpath, 0.0 - flowpath.Vs.InLtrProH);
			return true;
		}
		// Search step in l/h: it starts at 10 and shrinks tenfold each time the direction
		// reverses, for example 10, then -1, then 0.1.
		double flowStep = 10.0;
		Druck pPump = flowpath.PPump;
		DruckVerlust deltaP = flowpath.DeltaP;
		_progressCounter++;
		if (_progressCounter == 50)
		{
			_progressCounter = 0;
			RefreshUi();
		}
		// Stops when the step drops to 0.0001 l/h or below, when the gap falls under half the
		// tolerance percent of PPump (for 200 hPa and a tolerance of 1, under 1 hPa), or on
		// cancel.
		while (Math.Abs(flowStep) > 0.0001 && Math.Abs(pPump.InHPa - deltaP.InHPa) > pPump.InHPa / 100.0 * tolerance / 2.0 && !SimulationCore.IsSimulationCanceled)
		{
			// Pump pressure below the loss means too much flow, so the step turns negative.
			if (pPump.InHPa < deltaP.InHPa)
			{
				if (flowStep > 0.0)
				{
					flowStep /= 10.0;
				}
				flowStep = 0.0 - Math.Abs(flowStep);
			}
			else
			{
				if (flowStep < 0.0)
				{
					flowStep /= 10.0;
				}
				flowStep = Math.Abs(flowStep);
			}
			// Flow never goes below zero: a step that would cross zero sets the flow to zero and
			// reports failure.
			if (flowpath.Vs.InLtrProH + flowStep < 0.0)
			{
				AdjustVolume(flowpath, 0.0 - flowpath.Vs.InLtrProH);
				return false;
			}
			AdjustVolume(flowpath, flowStep);
			pPump = flowpath.PPump;
			deltaP = flowpath.DeltaP;
		}
		// True when the loop ended with the step still above 0.0001, that is on a pressure match
		// or cancel; false when the step shrank to nothing without a match.
		return Math.Abs(flowStep) > 0.0001;
	}

	private void ClearSectionVolume()
	{
		foreach (Section section in Sections)
		{
			section.Vs = Volumenstrom.Zero;
		}
	}

	/// <summary>
	/// Rebuilds Pumps from the sections and gives each pump the flowpaths it lies on. A flowpath
	/// with no pump or with more than one throws InvalidUserOperationException, which halts
	/// construction.
	/// </summary>
	private void CreatePumpList()
	{
		Pumps.Clear();
		foreach (SimulationPump item in Sections.SelectMany((Section s) => s.Pumps))
		{
			Pumps.Add(item);
			item.Flowpathes.Clear();
		}
		foreach (Flowpath flowpath in Flowpathes)
		{
			int pumpCount = 0;
			foreach (SimulationPump item2 in flowpath.Sections.SelectMany((Section s) => s.Pumps))
			{
				foreach (SimulationPump pump in Pumps)
				{
					if (item2 == pump)
					{
						pump.Flowpathes.Add(flowpath);
						pumpCount++;
					}
				}
			}
			if (pumpCount == 0)
			{
				throw new InvalidUserOperationException(string.Format(Resources.Boiler_Message_NoPump, flowpath.Id), logout: false);
			}
			if (pumpCount > 1)
			{
				throw new InvalidUserOperationException(string.Format(Resources.Boiler_Message_MultiPumps, flowpath.Id), logout: false);
			}
		}
	}

	private void Disinfect()
	{
		if (SimulationCore.IsSimulationCanceled)
		{
			return;
		}
		// Target for the coldest section during disinfection; the boiler starts 5 K above it, at
		// 75 °C.
		Temperatur temperatur = Temperatur.FromGradC(70.0);
		foreach (SimulationPump pump in Pumps)
		{
			pump.Pump.MaxPowerForThermalDisinfection = true;
		}
		string text = string.Format(Resources.Boiler_Disinfect_Title, Id);
		string underline = string.Empty;
		// Builds a row of "=" as long as the title to frame it in the log.
		for (int i = 0; i < text.Length; i++)
		{
			underline += "=";
		}
		SimulationCore.OnLog("\n\n" + underline, Color.Black, withSpacer: false);
		SimulationCore.OnLog(text, Color.Black, withSpacer: false);
		SimulationCore.OnLog(underline + "\n", Color.Black, withSpacer: false);
		SimulationCore.OnLog(Resources.Boiler_Disinfect_PumpsHighSpeed, Color.Firebrick, withSpacer: false);
		OutputTemperature = temperatur + Temperatur.FromGradC(5.0);
		SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_SetTemp, OutputTemperature.GetGlobalDisplayStringInGradC()), Color.Firebrick, withSpacer: false);
		SimulationCore.OnLog(Resources.Boiler_Disinfect_SimStart, Color.Gray, withSpacer: false);
		SimulationInternal();
		Section minTempSection = GetMinTempSection();
		Temperatur temperatur2 = minTempSection.OutputTemperature;
		SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_MinTemp, temperatur2.GetGlobalDisplayStringInGradC(), minTempSection.Id), Color.Gray, withSpacer: false);
		// Each round raises the output by 1 K and balances again until the coldest section reaches
		// 70 °C; reaching 90 °C, after 15 raises from 75 °C, ends it without disinfection.
		while (temperatur2 < temperatur && !SimulationCore.IsSimulationCanceled)
		{
			if (Math.Abs((OutputTemperature - Temperatur.FromGradC(90.0)).InKelvin) < double.Epsilon)
			{
				SimulationCore.OnLog(Resources.Boiler_Disinfect_NoDisinfection, Color.Firebrick, withSpacer: false);
				return;
			}
			OutputTemperature += Temperatur.FromGradC(1.0);
			SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_SetBoilerTemp, OutputTemperature), Color.Firebrick, withSpacer: false);
			SimulationCore.OnLog(Resources.Boiler_Disinfect_SimStart, Color.Gray, withSpacer: false);
			SimulationInternal();
			minTempSection = GetMinTempSection();
			temperatur2 = minTempSection.OutputTemperature;
			SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_MinTemp, temperatur2, minTempSection.Id), Color.Gray, withSpacer: false);
		}
		// A cancel ends the loop early, so it is reported here before any success output.
		if (SimulationCore.IsSimulationCanceled)
		{
			SimulationCore.OnLog(Resources.Boiler_Disinfect_UserCancel, Color.Firebrick, withSpacer: false);
			return;
		}
		SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_Done, temperatur.GetGlobalDisplayStringInGradC()), Color.Green, withSpacer: false);
		foreach (SimulationPump pump2 in Pumps)
		{
			// Pump settings are logged only for pumps with a physical product, in the form
			// matching their operating mode.
			if (pump2.Pump.PhysicalPump != null)
			{
				if (pump2.PumpMode == PumpOperationMode.CharacteristicLine)
				{
					SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_PumpCurve, pump2.Name, pump2.Level.ID), Color.Green, withSpacer: false);
				}
				if (pump2.PumpMode == PumpOperationMode.DeltaPConstant)
				{
					SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_PumpPressure, pump2.Name, pump2.DeltaP.GetGlobalDisplayStringInHPa()), Color.Green, withSpacer: false);
				}
			}
		}
		SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_State, OutputTemperature.GetGlobalDisplayStringInGradC(), temperatur2.GetGlobalDisplayStringInGradC(), GetMaxVSection().V.GetGlobalDisplayStringInMs()), Color.Green, withSpacer: false);
		// An output more than 8 K above the 70 °C target, that is above 78 °C, adds a red note to
		// the log.
		if ((OutputTemperature - temperatur).InKelvin > 8.0)
		{
			SimulationCore.OnLog(string.Format(Resources.Boiler_Disinfect_HighTemp, temperatur.GetGlobalDisplayStringInGradC()), Color.Red, withSpacer: false);
		}
	}

	/// <summary>
	/// True as soon as any flowpath has no valves; SetStartVolume then starts every flowpath at the
	/// default flow.
	/// </summary>
	private bool FlowpathWithoutValveExists()
	{
		bool result = false;
		foreach (Flowpath flowpathe in Flowpathes)
		{
			if (flowpathe.GetValves().Length == 0)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns null when there are no sections; on equal temperatures the first section found is
	/// kept.
	/// </summary>
	private Section GetMinTempSection()
	{
		Section section = null;
		foreach (Section section2 in Sections)
		{
			if (section == null || section2.OutputTemperature < section.OutputTemperature)
			{
				section = section2;
			}
		}
		return section;
	}

	private void PrepareSimulation()
	{
		// The last section of each flowpath is the starting point for numbering valve hierarchy.
		foreach (Flowpath flowpathe in Flowpathes)
		{
			Section lastSection = flowpathe.Sections.LastOrDefault();
			if (lastSection != null)
			{
				lastSection.IsLastSection = true;
			}
		}
		Sections.SetPrevSections(Flowpathes);
		MaxValveHierachy = 0;
		foreach (Section section2 in Sections)
		{
			if (section2.IsLastSection)
			{
				MaxValveHierachy = Math.Max(MaxValveHierachy, SetValveHierachy(section2));
			}
		}
		foreach (Section section3 in Sections)
		{
			// Only sections in the Tww or Twz layer that list Inliner ids are linked.
			if (section3.Inliner == null || (section3.Layer != SectionLayer.Tww && section3.Layer != SectionLayer.Twz))
			{
				continue;
			}
			string[] inliner = section3.Inliner;
			foreach (string b in inliner)
			{
				foreach (Section section4 in Sections)
				{
					// Ids are matched ordinally, and the link is added on both sections, so each
					// side sees the other.
					if (string.CompareOrdinal(section4.Id, b) == 0)
					{
						section3.InlinerSections.Add(section4);
						section4.InlinerSections.Add(section3);
					}
				}
			}
		}
	}

	private void RefreshUi()
	{
		// The progress callback's return value becomes the cancel flag that the balancing loops
		// check.
		SimulationCore.IsSimulationCanceled = SimulationCore.OnProgress(base.Description, _maxdiff);
	}

	private void SetStartVolume()
	{
		bool flowpathWithoutValveExists = FlowpathWithoutValveExists();
		foreach (Flowpath flowpathe in Flowpathes)
		{
			DruckVerlust pOpen = flowpathe.POpen;
			// Flowpaths that cannot open, or all flowpaths when any of them lacks valves, start at
			// 50 l/h; the others resume at their last balanced flow.
			flowpathe.Vs = Volumenstrom.FromLtrProH((pOpen.InHPa >= flowpathe.PPump.InHPa || flowpathWithoutValveExists) ? 50.0 : flowpathe.VsSoll.InLtrProH);
		}
		AllocateVolume();
	}

	/// <summary>
	/// Walks upstream through PrevSections, takes the highest number found there and then numbers
	/// this section's thermal valves and then its other valves in turn. For example, an upstream
	/// maximum of 2 with one thermal valve and one valve gives them 3 and 4 and returns 4.
	/// </summary>
	private int SetValveHierachy(Section section)
	{
		int hierarchy = 0;
		foreach (Section prevSection in section.PrevSections)
		{
			hierarchy = Math.Max(hierarchy, SetValveHierachy(prevSection));
		}
		foreach (ThermValve thermValve in section.ThermValves)
		{
			thermValve.Hierarchy = ++hierarchy;
		}
		foreach (Valve valve in section.Valves)
		{
			valve.Hierarchy = ++hierarchy;
		}
		return hierarchy;
	}

	private Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IFrischwasserStation TryGetThermoBoxProdukt()
	{
		// No lookup without a product link or after an earlier failure.
		if (DatanormLink == DatanormLink.Empty || _noFrischwasserStationAvailable)
		{
			return null;
		}
		try
		{
			return SimulationCore.ProductData.TechnischeDatenRepository.GetProdukt<Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IFrischwasserStation>(DatanormLink);
		}
		catch
		{
			// Any exception from the repository is swallowed and remembered, so later calls return
			// null at once.
			_noFrischwasserStationAvailable = true;
		}
		return null;
	}
}
