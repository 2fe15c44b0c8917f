/*
 * Wraps one simulation Section as a read-only view model for WPF binding. Each physical quantity
 * is served by its own globalizer, built in the constructor with a lambda that reads the matching
 * Section member, and its property returns that globalizer's DoubleValue. Identifiers, flags,
 * images and dimensionless numbers such as Dn, Reynolds and SumZeta are instead passed straight
 * through from Section. Static properties expose the unit label of each quantity type, for use as
 * column or field captions. Every access goes through Section?., so a null Section yields null for
 * every instance value rather than throwing.
 */
using System.Windows.Media;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Simulation.Network;

using RWert = Talrovel.Common.Domaintypes.Hydraulik.RWert;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
	public class SectionViewModel
	{
		/// <summary>
		/// One globalizer per displayed quantity; several share a type, such as the seven
		/// DruckverlustHPaGlobalizer fields, and differ only in which Section member their lambda
		/// reads.
		/// </summary>
		private readonly VolumenLtrGlobalizer _animationFullVolumeGlobalizer;
		private readonly VolumenLtrGlobalizer _animationVolumeGlobalizer;
		private readonly DurchmesserGlobalizer _daGlobalizer;
		private readonly DruckverlustHPaGlobalizer _deltaPGlobalizer;
		private readonly TemperaturDifferenzGlobalizer _deltaTSectionGlobalizer;
		private readonly TemperaturDifferenzGlobalizer _deltaTzuUmgebungGlobalizer;
		private readonly DurchmesserGlobalizer _dGlobalizer;
		private readonly DurchmesserGlobalizer _diGlobalizer;
		private readonly TemperaturGlobalizer _eingangstemperaturGlobalizer;
		private readonly LängeMmGlobalizer _insulationWidthGlobalizer;
		private readonly LängeMmGlobalizer _kGlobalizer;
		private readonly WärmeleitfähigkeitWmkGlobalizer _lambdaGlobalizer;
		private readonly WärmeleitfähigkeitWmkGlobalizer _lambdaInsulationGlobalizer;
		private readonly LängeMGlobalizer _lengthGlobalizer;
		private readonly LeistungWGlobalizer _lxQwGlobalizer;
		private readonly LeistungWGlobalizer _lxQwUmgebungGlobalizer;
		private readonly TemperaturGlobalizer _outputTemperatureGlobalizer;
		private readonly DruckverlustHPaGlobalizer _pAppGlobalizer;
		private readonly DruckverlustHPaGlobalizer _pOpenGlobalizer;
		private readonly DruckverlustHPaGlobalizer _pThermValveGlobalizer;
		private readonly DruckverlustHPaGlobalizer _pValveGlobalizer;
		private readonly WärmestromRohrWmGlobalizer _qwGlobalizer;
		private readonly WärmestromRohrWmGlobalizer _qwUmgebungGlobalizer;
		private readonly VolumenLtrGlobalizer _requiredFlushingVolumeGlobalizer;
		private readonly RWertHpaProMGlobalizer _rGlobalizer;
		private readonly DruckverlustHPaGlobalizer _rxLGlobalizer;
		private readonly DruckverlustHPaGlobalizer _rxLzGlobalizer;
		private readonly LängeMmGlobalizer _sGlobalizer;
		private readonly TemperaturGlobalizer _umgebungstemperaturGlobalizer;
		private readonly StrömungsgeschwindigkeitMsGlobalizer _vGlobalizer;
		private readonly VolumenLtrGlobalizer _volumenGlobalizer;
		private readonly VolumenstromLhGlobalizer _vsLhGlobalizer;
		private readonly VolumenstromLsGlobalizer _vsLsGlobalizer;
		private readonly DruckverlustHPaGlobalizer _zGlobalizer;

		/// <summary>
		/// The lambdas read the Section property when invoked, not the constructor argument. A
		/// later internal assignment to Section is therefore seen by any globalizer that calls its
		/// lambda after that point, without the globalizers being rebuilt.
		/// </summary>
		public SectionViewModel(Section section)
		{
			Section = section;
			_umgebungstemperaturGlobalizer = new(() => Section?.Umgebungstemperatur);
			_eingangstemperaturGlobalizer = new(() => Section?.Eingangstemperatur);
			_outputTemperatureGlobalizer = new(() => Section?.OutputTemperature);
			_dGlobalizer = new(() => Section?.D);
			_daGlobalizer = new(() => Section?.Da);
			_diGlobalizer = new(() => Section?.Di);
			_insulationWidthGlobalizer = new(() => Section?.InsulationWidth);
			_kGlobalizer = new(() => Section?.K);
			_lengthGlobalizer = new(() => Section?.Length);
			_sGlobalizer = new(() => Section?.S);
			_animationFullVolumeGlobalizer = new(() => Section?.AnimationFullVolume);
			_animationVolumeGlobalizer = new(() => Section?.AnimationVolume);
			_requiredFlushingVolumeGlobalizer = new(() => Section?.RequiredFlushingVolume);
			// Unlike the other quantities, volume comes from a method call, so GetCapacity runs
			// again each time this globalizer invokes its lambda.
			_volumenGlobalizer = new(() => Section?.GetCapacity());
			_deltaPGlobalizer = new(() => Section?.DeltaP);
			_pAppGlobalizer = new(() => Section?.PApp);
			_pOpenGlobalizer = new(() => Section?.POpen);
			_pThermValveGlobalizer = new(() => Section?.PThermValve);
			_pValveGlobalizer = new(() => Section?.PValve);
			_rxLGlobalizer = new(() => Section?.RxL);
			_rxLzGlobalizer = new(() => Section?.RxLz);
			_zGlobalizer = new(() => Section?.Z);
			// Vs feeds both this L/h globalizer and the L/s one below, so VsLh and VsLs are the
			// same flow in two globalizer types.
			_vsLhGlobalizer = new(() => Section?.Vs);
			_vsLsGlobalizer = new(() => Section?.Vs);
			_rGlobalizer = new(() => Section?.R);
			_deltaTSectionGlobalizer = new(() => Section?.DeltaTSection);
			_deltaTzuUmgebungGlobalizer = new(() => Section?.DeltaTzuUmgebung);
			_lambdaGlobalizer = new(() => Section?.Lambda);
			_lambdaInsulationGlobalizer = new(() => Section?.LambdaInsulation);
			_vGlobalizer = new(() => Section?.V);
			_qwGlobalizer = new(() => Section?.Qw);
			_qwUmgebungGlobalizer = new(() => Section?.QwUmgebung);
			_lxQwGlobalizer = new(() => Section?.LxQw);
			_lxQwUmgebungGlobalizer = new(() => Section?.LxQwUmgebung);
		}

		/// <summary>
		/// Each unit property creates a new parameterless globalizer on every read and returns only
		/// its Unit, so no Section is involved and the label is the same for all instances.
		/// </summary>
		public static string DruckhPaUnit => new DruckverlustHPaGlobalizer().Unit;

		public static string LängeMmUnit => new LängeMmGlobalizer().Unit;

		public static string LängeMUnit => new LängeMGlobalizer().Unit;

		public static string LeistungWUnit => new LeistungWGlobalizer().Unit;

		public static string RWertHPaMUnit => new RWertHpaProMGlobalizer().Unit;

		/// <summary>
		/// The misspelling in this property name is part of its public name, so bindings that use
		/// it must match it exactly.
		/// </summary>
		public static string StrömingsgeschwindigkeitMsUnit => new StrömungsgeschwindigkeitMsGlobalizer().Unit;

		public static string TemperaturDifferenzKUnit => new TemperaturDifferenzGlobalizer().Unit;

		public static string TemperatureUnit => new TemperaturGlobalizer().Unit;

		public static string VolumeLtrUnit => new VolumenLtrGlobalizer().Unit;

		public static string VolumenstromLhUnit => new VolumenstromLhGlobalizer().Unit;

		public static string VolumenstromLsUnit => new VolumenstromLsGlobalizer().Unit;

		public static string WärmeleitfähigkeitUnit => new WärmeleitfähigkeitWmkGlobalizer().Unit;

		public static string WärmestromRohrUnit => new WärmestromRohrWmGlobalizer().Unit;

		/// <summary>
		/// The double? properties below read the globalizer's DoubleValue on every access, so they
		/// reflect the Section's values at the moment of reading; nothing is cached in this class.
		/// </summary>
		public double? AnimationFullVolume => _animationFullVolumeGlobalizer.DoubleValue;

		public double? AnimationVolume => _animationVolumeGlobalizer.DoubleValue;

		public double? D => _dGlobalizer.DoubleValue;

		public double? Da => _daGlobalizer.DoubleValue;

		public double? DeltaP => _deltaPGlobalizer.DoubleValue;

		public double? DeltaTSection => _deltaTSectionGlobalizer.DoubleValue;

		public double? DeltaTzuUmgebung => _deltaTzuUmgebungGlobalizer.DoubleValue;

		public double? Di => _diGlobalizer.DoubleValue;

		/// <summary>
		/// Dn is an int? read straight from Section, with no globalizer and no unit.
		/// </summary>
		public int? Dn => Section?.Dn;

		public double? Eingangstemperatur => _eingangstemperaturGlobalizer.DoubleValue;

		public string FlowpathMark => Section?.FlowpathMark;

		public FlowType? FlowType => Section?.FlowType;

		public string Handle => Section?.Handle;

		public string Id => Section?.Id;

		public double? InsulationWidth => _insulationWidthGlobalizer.DoubleValue;

		/// <summary>
		/// Boolean flags are exposed as bool?, so a null Section gives null instead of false.
		/// </summary>
		public bool? IsInlinerSection => Section?.IsInlinerSection;

		public bool? IsZirkulationsleitung => Section?.IsZirkulationsleitung;

		public double? K => _kGlobalizer.DoubleValue;

		public double? Lambda => _lambdaGlobalizer.DoubleValue;

		public double? LambdaInsulation => _lambdaInsulationGlobalizer.DoubleValue;

		public SectionLayer? Layer => Section?.Layer;

		/// <summary>
		/// The image is taken as-is from the Section, which is why this class needs
		/// System.Windows.Media.
		/// </summary>
		public ImageSource LeitungsartImage => Section?.LeitungsartImage;

		public double? Length => _lengthGlobalizer.DoubleValue;

		public double? LxQw => _lxQwGlobalizer.DoubleValue;

		public double? LxQwUmgebung => _lxQwUmgebungGlobalizer.DoubleValue;

		public double? OutputTemperature => _outputTemperatureGlobalizer.DoubleValue;

		public double? PApp => _pAppGlobalizer.DoubleValue;

		public double? POpen => _pOpenGlobalizer.DoubleValue;

		public double? PThermValve => _pThermValveGlobalizer.DoubleValue;

		public double? PValve => _pValveGlobalizer.DoubleValue;

		public double? Qw => _qwGlobalizer.DoubleValue;

		public double? QwUmgebung => _qwUmgebungGlobalizer.DoubleValue;

		public double? R => _rGlobalizer.DoubleValue;

		public double? RequiredFlushingVolume => _requiredFlushingVolumeGlobalizer.DoubleValue;

		/// <summary>
		/// Reynolds is dimensionless, so it has no globalizer or unit label and is returned raw.
		/// </summary>
		public double? Reynolds => Section?.Reynolds;

		public double? RxL => _rxLGlobalizer.DoubleValue;

		public double? RxLz => _rxLzGlobalizer.DoubleValue;

		public double? S => _sGlobalizer.DoubleValue;

		/// <summary>
		/// Only the setter is internal, so code outside the assembly can read the wrapped Section
		/// but cannot swap it.
		/// </summary>
		public Section Section { get; internal set; }

		/// <summary>
		/// SumZeta is also returned raw, like Reynolds.
		/// </summary>
		public double? SumZeta => Section?.SumZeta;

		public double? Umgebungstemperatur => _umgebungstemperaturGlobalizer.DoubleValue;

		public string UserText => Section?.UserText;

		public double? V => _vGlobalizer.DoubleValue;

		/// <summary>
		/// Volumen is the globalized result of GetCapacity, not a stored Section field.
		/// </summary>
		public double? Volumen => _volumenGlobalizer.DoubleValue;

		/// <summary>
		/// VsLh and VsLs use VolumenstromLhGlobalizer and VolumenstromLsGlobalizer, both fed the
		/// same Vs.
		/// </summary>
		public double? VsLh => _vsLhGlobalizer.DoubleValue;

		public double? VsLs => _vsLsGlobalizer.DoubleValue;

		/// <summary>
		/// Z uses its own DruckverlustHPaGlobalizer, so it shares the DruckhPaUnit label with
		/// DeltaP, PApp, POpen, PThermValve, PValve, RxL and RxLz.
		/// </summary>
		public double? Z => _zGlobalizer.DoubleValue;
	}
}
