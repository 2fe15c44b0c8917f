/*
 * Lists the designs of a drain's outlet spigot as enum values that VdiEnumConverter converts.
 * Senkrecht, Waagerecht and Sonstige carry the fixed numbers 1, 2 and 100, with localized
 * descriptions from TechnicalDataResourceLoader.
 */
using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Ausführung des Anschluss-Stutzens
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum AbflussStutzenAusführung
	{
		/// <summary>
		///  Senkrecht
		/// </summary>
		[EnumDescription(nameof(Resources.AbflussStutzenAusführung_Senkrecht), typeof(TechnicalDataResourceLoader))]
		Senkrecht = 1,

		/// <summary>
		///  Waagerecht
		/// </summary>
		[EnumDescription(nameof(Resources.AbflussStutzenAusführung_Waagerecht), typeof(TechnicalDataResourceLoader))]
		Waagerecht = 2,

		/// <summary>
		///  Sonstige Ausführung
		/// </summary>
		[EnumDescription(nameof(Resources.AbflussStutzenAusführung_Sonstige), typeof(TechnicalDataResourceLoader))]
		Sonstige = 100,
        /// <summary>
        /// Has no explicit number, so it takes 101, one above Sonstige. Unlike the other members,
        /// it has no EnumDescription attribute.
        /// </summary>
        Ausschnitt,
	}
}
