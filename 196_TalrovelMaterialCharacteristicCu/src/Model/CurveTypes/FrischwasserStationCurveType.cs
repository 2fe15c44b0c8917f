namespace Talrovel.Material.CharacteristicCurves.Model.CurveTypes
{
	using Talrovel.Common.Utilities.Attributes;
	using Talrovel.Material.CharacteristicCurves.Utils;

	/// <summary>
	/// The pressure loss curves of a fresh water station: primary and secondary side.
	/// </summary>
	public enum FrischwasserStationCurveType
	{
		[EnumDescription("CharacteristicCurve_FrischwasserStationCurveTypePrimärseite", typeof(CharacteristicsCurvesResourceLoader))]
		PrimärCurve,

		[EnumDescription("CharacteristicCurve_FrischwasserStationCurveTypeSekundärseite", typeof(CharacteristicsCurvesResourceLoader))]
		SekundärCurve,
	}
}
