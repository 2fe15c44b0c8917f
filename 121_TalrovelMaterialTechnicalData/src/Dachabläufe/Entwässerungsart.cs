/*
 * Tells gravity drainage (Freispiegel) from negative-pressure drainage (Unterdruck), numbered from
 * 1.
 */
using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	/// Because numbering starts at 1, default(Entwässerungsart) is 0 and matches no member.
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum Entwässerungsart
	{
		/// <summary>
		///  Freispiegel
		/// </summary>
		[EnumDescription(nameof(Resources.Entwässerungsart_Freispiegel), typeof(TechnicalDataResourceLoader))]
		Freispiegel = 1,

		/// <summary>
		///  Unterdruck
		/// </summary>
		[EnumDescription(nameof(Resources.Entwässerungsart_Unterdruck), typeof(TechnicalDataResourceLoader))]
		Unterdruck = 2
	}
}
