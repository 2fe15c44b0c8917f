using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Belastungsklasse für Entwässerungsrinnen für Verkehrsflächen
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen
	{
		/// <summary>
		///  Klasse 1
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen_Klasse1), typeof(TechnicalDataResourceLoader))]
		Klasse1 = 1,

		/// <summary>
		///  Klasse 2
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen_Klasse2), typeof(TechnicalDataResourceLoader))]
		Klasse2 = 2,

		/// <summary>
		///  Klasse 3
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen_Klasse3), typeof(TechnicalDataResourceLoader))]
		Klasse3 = 3,

		/// <summary>
		///  Klasse 4
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen_Klasse4), typeof(TechnicalDataResourceLoader))]
		Klasse4 = 4,

		/// <summary>
		///  Klasse 5
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen_Klasse5), typeof(TechnicalDataResourceLoader))]
		Klasse5 = 5,

		/// <summary>
		///  Klasse 6
		/// </summary>
		[EnumDescription(nameof(Resources.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen_Klasse6), typeof(TechnicalDataResourceLoader))]
		Klasse6 = 6
	}
}
