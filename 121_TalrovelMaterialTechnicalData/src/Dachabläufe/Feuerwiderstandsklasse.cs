using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Feuerwiderstandsklasse
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum Feuerwiderstandsklasse
	{
		/// <summary>
		/// Keine
		/// </summary>
		[EnumDescription(nameof(Resources.Feuerwiderstandsklasse_Keine), typeof(TechnicalDataResourceLoader))]
		Keine = 0,

		/// <summary>
		///  R 30
		/// </summary>
		[EnumDescription(nameof(Resources.Feuerwiderstandsklasse_R30), typeof(TechnicalDataResourceLoader))]
		R30 = 1,

		/// <summary>
		///  R 60
		/// </summary>
		[EnumDescription(nameof(Resources.Feuerwiderstandsklasse_R60), typeof(TechnicalDataResourceLoader))]
		R60 = 2,

		/// <summary>
		///  R 90
		/// </summary>
		[EnumDescription(nameof(Resources.Feuerwiderstandsklasse_R90), typeof(TechnicalDataResourceLoader))]
		R90 = 3,

		/// <summary>
		/// R 120
		/// </summary>
		[EnumDescription(nameof(Resources.Feuerwiderstandsklasse_R120), typeof(TechnicalDataResourceLoader))]
		R120 = 4
	}
}
