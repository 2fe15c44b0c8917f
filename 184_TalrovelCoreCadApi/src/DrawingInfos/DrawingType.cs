/*
 * The drawing kinds, each with a Description attribute holding display text.
 */
using System.ComponentModel;

namespace Talrovel.Core.CadApi.DrawingInfos
{
	public enum DrawingType
	{
		[Description("Schema")]
		schema,
		[Description("Grundriss")]
		plan,
		[Description("Modellbereich")]
		ModelSpace,
		[Description("Raumbuch")]
		Rbz,
		[Description("Raumzonen")]
		RoomZones,
		[Description("Gebäude- und Rohrnetzexport")]
		ExportOfBuildingAndPipingModel,
	}
}
