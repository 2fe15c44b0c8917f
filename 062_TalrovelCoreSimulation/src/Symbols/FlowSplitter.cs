/*
 * Models a splitter that divides a section's flow between a fitting, described by its
 * pressure-loss curve, and an internal ring of sections referenced by id. Simulate resets the ring
 * inlet temperatures and passes the fitting curve and per-section pressure-loss callbacks to the
 * ring calculation service, which finds the induced ring flow Vs. It then walks temperatures
 * through the ring to get Tww. The ring sections are looked up on the first read of Sections and
 * cached in _sections, which Druckverlust, RingVolumen and GetVsBranchIntern_ls read directly.
 * Flushing time, flushing volume, mixed temperature and animation volumes are derived from Vs, the
 * section flow and the ring volume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.ExtendedRingleitung;
using Talrovel.Common.Ringleitungsberechnung;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Tools;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Symbols
{
	public class FlowSplitter : Symbol, IApparat, IDruckverlust
	{
		/// <summary>
		/// Written only by Simulate, which clears it first, so Messages holds just the errors of
		/// the last run.
		/// </summary>
		private readonly List<SimulationMessage> _messages = new List<SimulationMessage>();
		private readonly SimulationRootObject _boiler;
		private List<Section> _sections;
		/// <summary>
		/// Ids from the model's section list, kept in order; the ring is walked in this order when
		/// temperatures are chained.
		/// </summary>
		private readonly List<string> _sectionId = new List<string>();

		public FlowSplitter(Section section, flowsplitter model, SimulationRootObject boiler) : base(section, model)
		{
			_boiler = boiler;
			foreach (sectionReferenceListSection item in model.sectionlist)
			{
				_sectionId.Add(item.id);
			}

			// Armatur is null when the product is absent or is not an IRingleitungsArmatur; the
			// splitter needs its curve, so construction fails.
			if (Armatur == null)
			{
				throw new Exception(string.Format(Resources.ForceFlowBranch_Exception_NotFound, Id, section.Id));
			}
		}

		public double AnimationFullVolume
		{
			get
			{
				if (Section.Vs == Volumenstrom.Zero) return 0.0;
				// Scales the section's animation volume by Vs / Section.Vs; e.g. 6 l at 0.3 l/s
				// gives 20, and times Vs 0.1 l/s gives 2 l.
				double prz = Section.AnimationFullVolume.InLtr / Section.Vs.InLtrProSek;
				return Vs.InLtrProSek * prz;
			}
		}

		public double AnimationVolume
		{
			get
			{
				if (Section.Vs == Volumenstrom.Zero) return 0.0;
				double prz = Section.AnimationVolume.InLtr / Section.Vs.InLtrProSek;
				return Vs.InLtrProSek * prz;
			}
		}

		public IRingleitungsArmatur Armatur => Produkt as IRingleitungsArmatur;

		public DruckVerlust DpSections
		{
			get
			{
				DruckVerlust dp = DruckVerlust.Zero;
				foreach (Section section in Sections)
				{
					dp += section.DeltaP;
				}

				return dp;
			}
		}

		public DruckVerlust Druckverlust
		{
			get
			{
				if (Section != null && _sections != null && _sections.Count > 0)
				{
					// Section flow minus the first ring section's flow is the share through the
					// fitting, whose loss is read from the curve.
					Volumenstrom delta_vs = Section.Vs - _sections[0].Vs;
					return GetP(delta_vs);
				}

				return DruckVerlust.Zero;
			}
		}

		public Volumen FlushingVolume
		{
			// Section flow times the ring flushing time; e.g. 0.3 l/s over 120 s gives 36 l.
			get { return Volumen.FromLtr(Section.Vs.InLtrProSek * SpüldauerInSekunden); }
		}

		public bool HasAnyLaminar
		{
			get { return Sections.Any(s => s.FlowType == FlowType.Laminar); }
		}

		public override SimulationMessage[] Messages => _messages.ToArray();

		public Temperatur MixTemperature
		{
			get
			{
				Volumenstrom volumenstromZirk = Vs;
				Temperatur retubeTemp = Tww;
				// Example: Vs 100 l/h at Tww 55 °C and section flow 300 l/h at 60 °C give a bypass
				// of 200 l/h and (5500 + 12000) / 300 = 58.3 °C.
				Volumenstrom volumenstromRück = Section.Vs - Vs;
				double tempRück = Section.Eingangstemperatur.InGradC;
				// Flow-weighted mix of the ring return at Tww and the bypass flow at the section
				// inlet temperature; with no ring flow the result is the inlet temperature.
				var ret = Temperatur.FromGradC(Vs.InLtrProH != 0 ? ((retubeTemp.InGradC * volumenstromZirk.InLtrProH) + (tempRück * volumenstromRück.InLtrProH)) / (volumenstromZirk.InLtrProH + volumenstromRück.InLtrProH) : tempRück);
				return ret;
			}
		}

		public Volumen RingVolumen
		{
			get
			{
				Volumen ret = Volumen.Zero;
				foreach (Section section in _sections)
				{
					ret += section.GetCapacity();
				}

				return ret;
			}
		}

		public IEnumerable<Section> Sections
		{
			get
			{
				// Sections are resolved from the boiler (or flushing system) once and cached; ids
				// with no matching section are dropped, and without a root the list stays empty.
				if (_sections != null) return _sections;
				_sections = new List<Section>();
				foreach (string secid in _sectionId)
				{
					Section section = null;
					if (_boiler != null) section = _boiler.Sections.FirstOrDefault(s => s.Id == secid);
					if (section != null) _sections.Add(section);
				}

				return _sections;
			}
		}

		public double SpüldauerInSekunden
		{
			get
			{
				if (Vs != Volumenstrom.Zero)
				{
					// Ring volume divided by ring flow; e.g. 12 l at 0.1 l/s gives 120 s.
					return RingVolumen.InLtr / Vs.InLtrProSek;
				}

				return 0.0;
			}
		}

		public Temperatur Tww { get; private set; }

		public Volumenstrom Vs { get; set; }

		/// <summary>
		/// Chains temperatures through the ring in list order, starting from the splitter section's
		/// inlet, so each section's inlet is the previous section's output; Tww falls back to the
		/// ambient temperature when the final value is NaN.
		/// </summary>
		public void AllocateTemp()
		{
			Temperatur currentTemp = Section.Eingangstemperatur;
			foreach (Section branchintern in Sections)
			{
				branchintern.Eingangstemperatur = currentTemp;
				branchintern.TempLine = TemperatureCalculator.Calculate(branchintern, branchintern.Eingangstemperatur);
				currentTemp = branchintern.OutputTemperature;
			}

			Tww = double.IsNaN(currentTemp.InGradC) ? Section.Umgebungstemperatur : currentTemp;
		}

		/// <summary>
		/// Linearly interpolates the fitting curve on the flow magnitude and reapplies the sign,
		/// and flows below the first or above the last curve point give zero. E.g. points (0.1 l/s,
		/// 10 hPa) and (0.3 l/s, 30 hPa) with −0.2 l/s give a slope of 100 hPa per l/s and 10 + 10
		/// = 20, returned as −20 hPa.
		/// </summary>
		public DruckVerlust GetP(Volumenstrom volumenstrom)
		{
			double vs = volumenstrom.InLtrProSek;
			bool sign = vs < 0;
			vs = Math.Abs(vs);
			var wertepaare = Armatur.Kennlinie.WertePaare;
			for (int i = 0; i < wertepaare.Count - 1; i++)
			{
				WertePaar<Volumenstrom, DruckVerlust> point1 = wertepaare[i];
				if (vs >= point1.X.InLtrProSek)
				{
					WertePaar<Volumenstrom, DruckVerlust> point2 = wertepaare[i + 1];
					if (vs <= point2.X.InLtrProSek)
					{
						double steigung = (point2.Y.InHPa - point1.Y.InHPa) / (point2.X.InLtrProSek - point1.X.InLtrProSek);
						double dp = (vs - point1.X.InLtrProSek) * steigung + point1.Y.InHPa;
						return sign ? DruckVerlust.FromHPa(-dp) : DruckVerlust.FromHPa(dp);
					}
				}
			}

			return DruckVerlust.Zero;
		}

		public double GetVsBranchIntern_ls()
		{
			if (_sections.Count > 0)
			{
				// Same split as Druckverlust, in l/s; with no ring sections the whole section flow
				// is returned.
				return Section.Vs.InLtrProSek - _sections[0].Vs.InLtrProSek;
			}

			return Section.Vs.InLtrProSek;
		}

		public void ResetTemp()
		{
			foreach (Section section in Sections)
			{
				section.Eingangstemperatur = Section.Eingangstemperatur;
			}
		}

		public flowsplitter Save()
		{
			var model = Save<flowsplitter>();
			// Built from the resolved sections, so ids with no matching section are not written
			// back.
			model.sectionlist = Sections.Select(s => new sectionReferenceListSection() { id = s.Id}).ToArray();
			return model;
		}

		public override string ToString()
		{
			// Reynolds number of the first ring section, or 0 when the ring is empty.
			var countLam = Sections.FirstOrDefault()?.Reynolds ?? 0;
			return string.Format(ResourceStringConverter.Convert(Resources.ForceFlowBranch_ToString), Id, Section.Id, VolumenstromLsGlobalizer.Global.GetDisplayString(Section.Vs), DruckverlustHPaGlobalizer.Global.GetDisplayString(DpSections), VolumenstromLsGlobalizer.Global.GetDisplayString(Vs), VolumenLtrGlobalizer.Global.GetDisplayString(RingVolumen), TimeConverter.ConvertToString(SpüldauerInSekunden), VolumenLtrGlobalizer.Global.GetDisplayString(FlushingVolume), Section.Reynolds, countLam);
		}

		internal void Simulate()
		{
			_messages.Clear();
			ResetTemp();
			var berechnungsService = new ExtendedRingBerechnungsService(new ProgressManager());
			// The fitting's loss comes from its curve, while each ring section stores the solver's
			// trial flow in Vs before its DeltaP is read, so sections keep the last flow
			// evaluated. The second delegate is true for the fitting and only for turbulent
			// sections.
			RingPipeData input = new RingPipeData(GetP, vo => true);
			RingPipeData[] intern = Sections.Select(sec => new RingPipeData(vo =>
			{
				sec.Vs = vo;
				return sec.DeltaP;
			}, vo => sec.FlowType == FlowType.Turbulent)).ToArray();

			try
			{
				// Finds the ring flow induced by the section flow; a HardyCrossException records
				// an error and sets Vs to zero, so AllocateTemp still runs.
				Vs = berechnungsService.BerechneInduziertenRingVolumenstrom(Section.Vs, input, intern, "");
			}
			catch (HardyCrossException e)
			{
				string message = string.Format(Resources.Message_HardyCrossException_FlowSplitter ,Handle,e.Message );
				var logOnce = new SimulationMessage(this, SimulationMessageType.Error, message, string.Empty);
				_messages.Add(logOnce);
				Vs = Volumenstrom.Zero;
			}

			AllocateTemp();
		}
	}
}
