/*
 * Lists nominal supply frequencies: 50 Hz, 60 Hz, both, or other, numbered 1 to 4.
 */
using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum Nennfrequenz
	{
		[EnumDescription(nameof(Resources.Nennfrequenz_Hz50), typeof(TechnicalDataResourceLoader))]
		Hz50 = 1,

		[EnumDescription(nameof(Resources.Nennfrequenz_Hz60), typeof(TechnicalDataResourceLoader))]
		Hz60 = 2,

		/// <summary>
		/// The enum has no Flags attribute, so 3 is a value of its own, even though it equals Hz50
		/// | Hz60 bitwise.
		/// </summary>
		[EnumDescription(nameof(Resources.Nennfrequenz_Hz50_60), typeof(TechnicalDataResourceLoader))]
		Hz50_60 = 3,

		[EnumDescription(nameof(Resources.Nennfrequenz_Sonstige), typeof(TechnicalDataResourceLoader))]
		Sonstige = 4
	}
}
