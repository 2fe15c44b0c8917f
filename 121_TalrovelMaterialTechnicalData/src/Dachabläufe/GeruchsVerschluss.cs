/*
 * Says whether a drain has an odour trap: with it, without it, with a light-liquid barrier, or
 * another design. The values are 1, 2, 3 and 100.
 */
using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum GeruchsVerschluss
	{
		/// <summary>
		/// Mit is 1 rather than 0, so an uninitialised value of this enum (0) never reads as Mit.
		/// </summary>
		[EnumDescription(nameof(Resources.GeruchsVerschluss_Mit), typeof(TechnicalDataResourceLoader))]
		Mit = 1,

		/// <summary>
		///  Ohne
		/// </summary>
		[EnumDescription(nameof(Resources.GeruchsVerschluss_Ohne), typeof(TechnicalDataResourceLoader))]
		Ohne = 2,

		/// <summary>
		///  Mit Leichtflüssigkeitssperre
		/// </summary>
		[EnumDescription(nameof(Resources.GeruchsVerschluss_MitLeichtflüssigkeitssperre), typeof(TechnicalDataResourceLoader))]
		MitLeichtflüssigkeitssperre = 3,

		/// <summary>
		///  Sonstige Ausführung
		/// </summary>
		[EnumDescription(nameof(Resources.GeruchsVerschluss_SonstigeAusführung), typeof(TechnicalDataResourceLoader))]
		SonstigeAusführung = 100
	}
}
