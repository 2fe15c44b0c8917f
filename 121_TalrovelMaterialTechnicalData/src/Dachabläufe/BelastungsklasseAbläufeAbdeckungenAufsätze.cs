using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Belastungsklasse für Abläufe, Abdeckungen und Aufsätze
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum BelastungsklasseAbläufeAbdeckungenAufsätze
	{
		/// <summary>
		///  Klasse 1
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseAbläufeAbdeckungenAufsätze_Klasse1), typeof(TechnicalDataResourceLoader))]
		Klasse1 = 1,

		/// <summary>
		///  Klasse 2
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseAbläufeAbdeckungenAufsätze_Klasse2), typeof(TechnicalDataResourceLoader))]
		Klasse2 = 2,

		/// <summary>
		///  Klasse 3
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseAbläufeAbdeckungenAufsätze_Klasse3), typeof(TechnicalDataResourceLoader))]
		Klasse3 = 3,

		/// <summary>
		/// Klasse 5
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseAbläufeAbdeckungenAufsätze_Klasse5), typeof(TechnicalDataResourceLoader))]
		Klasse5 = 5
	}
}
