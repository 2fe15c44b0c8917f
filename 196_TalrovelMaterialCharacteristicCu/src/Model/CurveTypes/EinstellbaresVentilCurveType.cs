/*
 * Lists the main curves of an adjustable valve: pressure loss, kv value over setting and volume
 * flow over setting. Each member's display text comes from a resource key through
 * CharacteristicsCurvesResourceLoader.
 */
namespace Talrovel.Material.CharacteristicCurves.Model.CurveTypes
{
	using Talrovel.Common.Utilities.Attributes;
	using Talrovel.Material.CharacteristicCurves.Utils;

	/// <summary>
	/// The main curves of an adjustable valve.
	/// </summary>
	public enum EinstellbaresVentilCurveType
	{
		[EnumDescription("CurveType_ThermostatVentil_DruckKennlinie", typeof(CharacteristicsCurvesResourceLoader))]
		DruckverlustCurve,

		[EnumDescription("CurveType_ThermostatVentil_KvWert_Einstellung", typeof(CharacteristicsCurvesResourceLoader))]
		KvWertCurve,

		[EnumDescription("CurveType_ThermostatVentil_Volumenstrom_Einstellung", typeof(CharacteristicsCurvesResourceLoader))]
		VolumeFlowCurve,
	}
}
