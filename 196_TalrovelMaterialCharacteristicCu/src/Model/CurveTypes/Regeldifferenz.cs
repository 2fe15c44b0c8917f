namespace Talrovel.Material.CharacteristicCurves.Model.CurveTypes
{
	using Talrovel.Common.Utilities.Attributes;
	using Talrovel.Material.CharacteristicCurves.Utils;

	/// <summary>
	/// The control differences (sub curves) of a thermostatic valve.
	/// </summary>
	public enum Regeldifferenz
	{
		[EnumDescription("CurveType_RegelDifferenz1K", typeof(CharacteristicsCurvesResourceLoader))]
		RegelDifferenz1K,

		[EnumDescription("CurveType_RegelDifferenz2K", typeof(CharacteristicsCurvesResourceLoader))]
		RegelDifferenz2K,
	}
}
