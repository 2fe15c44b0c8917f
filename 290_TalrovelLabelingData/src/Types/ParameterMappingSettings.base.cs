/*
 * Holds one parameter-mapping entry that XmlSerializer reads and writes. The two XmlIgnore display
 * names are never read from XML, so after loading they stay null until SetDiplayNames fills them.
 */
using System.Xml.Serialization;

namespace Talrovel.Labeling.Data.Types;

public class ParameterMappingSetting
{
	public string Id { get; set; }

	public string BeschriftungsBauteilKlasseDisplayName { get; set; }

	public string RevitParameter { get; set; }

	public string BeschriftungBauteilKlasseTypeName { get; set; }

	public string BeschriftungBauteilMerkmalTypeName { get; set; }

	[XmlIgnore] public string ParameterMappingBauteilKlasseDisplayName { get; private set; }

	[XmlIgnore] public string ParameterMappingBauteilMerkmalDisplayName { get; private set; }

	public void SetDiplayNames(string parameterMappingBauteilKlasseDisplayName,
		string parameterMappingBauteilMerkmalDisplayName)
	{
		ParameterMappingBauteilKlasseDisplayName = parameterMappingBauteilKlasseDisplayName;
		ParameterMappingBauteilMerkmalDisplayName = parameterMappingBauteilMerkmalDisplayName;
	}

	/// <summary>
	/// Copies only the five serialized properties; the display names set through SetDiplayNames are
	/// not copied, so a copy needs its own SetDiplayNames call.
	/// </summary>
	public void Assign(ParameterMappingSetting other)
	{
		Id = other.Id;
		BeschriftungBauteilKlasseTypeName = other.BeschriftungBauteilKlasseTypeName;
		BeschriftungBauteilMerkmalTypeName = other.BeschriftungBauteilMerkmalTypeName;
		BeschriftungsBauteilKlasseDisplayName = other.BeschriftungsBauteilKlasseDisplayName;
		RevitParameter = other.RevitParameter;
	}
}
