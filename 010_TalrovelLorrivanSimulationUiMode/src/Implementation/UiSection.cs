/*
 * Wraps one section's simulation result and its network section so a display can bind to them.
 * Almost every property reads through to the result or the pipe data on each access and is never
 * cached. None of those read-through properties raises a change notification. Only
 * AusgetauschtInSequenz raises PropertyChanged when set. The inner diameter is the one value
 * computed here rather than read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Medium = Talrovel.Lorrivan.Simulation.Contract.Network.Medium;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Implementation
{
	[DebuggerDisplay("{DisplayName}")]
	public class UiSection : INotifyPropertyChanged
	{ 
		private readonly ISectionResult _sectionResult;
		private int? _ausgetauschtInSequenz;

		public UiSection(ISectionResult sectionResult, NetworkSection networkSection, int? ausgetauschtInSequenz, int? actualFlushingStepResultNumber, string ringId)
		{
			_sectionResult = sectionResult;
			NetworkSection = networkSection;
			// Assigning through the property raises PropertyChanged, but no handler can be
			// attached yet during construction, so nothing is notified.
			AusgetauschtInSequenz = ausgetauschtInSequenz;
			ActualFlushingStepResultNumber = actualFlushingStepResultNumber;
			RingId = ringId;
		}

		/// <summary>
		/// Shown by the DebuggerDisplay attribute; the length is rounded to two decimals, so 3.456
		/// m appears as "3.46 m".
		/// </summary>
		private string DisplayName => $"{Id}, {Medium}, {Length.InMeter:F2} m, Ring: {RingId}";
		public NetworkSection NetworkSection { get; }

		public Temperatur AmbientTemperature
			=> NetworkSection.Tu;

		public Druck DruckmindererAusgangsDruck
			=> _sectionResult.PressureReducerOutputPressure;

		public DruckVerlust DruckverlustApparate
			=> _sectionResult.DeltaPApparate;

		public DruckVerlust DruckverlustDruckmindererDea
			=> _sectionResult.DeltaPDruckmindererDea;
		
		public DruckVerlust DruckverlustGesamt
			=> _sectionResult.DeltaPGesamt;
		
		public DruckVerlust DruckverlustLxR 
			=> _sectionResult.LxR;
		
		public DruckVerlust DruckverlustZ 
			=> _sectionResult.Z;
		
		public Volumen FlushVolume
			=> _sectionResult.Spülvolumen4Sequenz;
		
		public Volumenstrom FlushVolumeFlow
			=> _sectionResult.Volumenstrom;

		public string Id
			=> _sectionResult.Id.Value;

		public Wärmeleitfähigkeit InsulationThermalConductivity
			=> NetworkSection.NetworkPipe.LambdaInsulation;

		public Länge InsulationWidth
			=> NetworkSection.NetworkPipe.InsulationWidth;

		/// <summary>
		/// Every section type other than Default (a plain pipe) counts as internal, including any types added to
		/// the enum later.
		/// </summary>
		public bool IsInternal
			=> NetworkSection.SectionType != SectionType.Default;

		public Länge Length
			=> NetworkSection.NetworkPipe.Length;

		public Medium Medium 
			=> NetworkSection.Medium;
		
		public Temperatur MediumTemperature
			=> _sectionResult.MediumTemperature;

		/// <summary>
		/// Outer diameter minus two wall thicknesses, worked in millimetres. For example, Da 22 mm
		/// and S 1.2 mm give 22 − 2.4 = 19.6 mm.
		/// </summary>
		public Durchmesser PipeInnerDiameter
			=> Durchmesser.FromMilliMeter(PipeOuterDiameter.InMilliMeter - (2.0 * (PipeWallThickness.InMilliMeter)));

		public int PipeNominalWidth
			=> NetworkSection.NetworkPipe.Dn;

		public Durchmesser PipeOuterDiameter 
			=> NetworkSection.NetworkPipe.Da;
		
		public Länge PipeRoughness
			=> NetworkSection.NetworkPipe.K;

		public Wärmeleitfähigkeit PipeThermalConductivity
			=> NetworkSection.NetworkPipe.Lambda;

		public Länge PipeWallThickness
			=> NetworkSection.NetworkPipe.S;

		public double ReynoldsNumber
			=> _sectionResult.Reynolds;

		public Volumen SectionVolume
			=> NetworkSection.GetVolume();

		public double Wasseraustausch
			=> _sectionResult.WasserAustausch;

		public double? Wasserwechselrate 
			=> _sectionResult.WasserwechselrateTotal;
		
		public int? AusgetauschtInSequenz
		{
			get => _ausgetauschtInSequenz;
			// The setter does not go through SetField, so it notifies on every assignment, even
			// when the value is the same.
			set
			{
				_ausgetauschtInSequenz = value;
				OnPropertyChanged(nameof(AusgetauschtInSequenz));
			}
		}

		/// <summary>
		/// A plain auto-property, so changes to it are not announced to the display.
		/// </summary>
		public int? ActualFlushingStepResultNumber { get; set; }

		public Druck InputPressure
			=> _sectionResult.EingangsDruck;
				
		public Druck OutputPressure
			=> _sectionResult.Ausgangsdruck;

		public bool IsTurbulent
			=> _sectionResult.Turbulent;
		
		public string RingId { get; }

		/// <summary>
		/// Like ActualFlushingStepResultNumber, setting this raises no PropertyChanged.
		/// </summary>
		public bool IsLastRingSection { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CallerMemberName supplies the calling member's name when no name is passed. With no
		/// subscribers, the null-conditional call does nothing.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Uses the default equality comparer and returns false without notifying when the value is
		/// unchanged. Otherwise it stores the value before raising the event, so handlers read the
		/// new value, and returns true.
		/// </summary>
		protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}
	}
}
