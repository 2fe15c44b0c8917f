namespace Talrovel.Material.CharacteristicCurves.Model.CurveTypes
{
	using Talrovel.Common.Utilities.Attributes;
	using Talrovel.Material.CharacteristicCurves.Utils;

	/// <summary>
	/// The curves of a ring main fitting (flow splitter).
	/// </summary>
	public enum SplitterArmaturAdapterCurveType
	{
		[EnumDescription("Ringkennlinie_SimplePressure", typeof(CharacteristicsCurvesResourceLoader))]
		PressureCurve,

		[EnumDescription("Ringkennlinie_Mesh", typeof(CharacteristicsCurvesResourceLoader))]
		MeshCurve,
	}
}
