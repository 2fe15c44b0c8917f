using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Begleitheizung
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum Begleitheizung
	{
		/// <summary>
		/// Ohne
		/// </summary>
		[EnumDescription(nameof(Resources.Begleitheizung_Ohne), typeof(TechnicalDataResourceLoader))]
		Ohne = 1,

		/// <summary>
		/// Mit
		/// </summary>
		[EnumDescription(nameof(Resources.Begleitheizung_Mit), typeof(TechnicalDataResourceLoader))]
		Mit = 2,

		/// <summary>
		///  Sonstige Ausführung
		/// </summary>
		[EnumDescription(nameof(Resources.Begleitheizung_SonstigeAusführung), typeof(TechnicalDataResourceLoader))]
		SonstigeAusführung = 100
	}
}
