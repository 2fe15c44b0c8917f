/*
 * Lists the design variants of a drain by fixed numbers, 1 to 3 and 100 for Sonstige. The
 * TypeConverter attribute makes TypeDescriptor hand out VdiEnumConverter for conversions of this
 * enum.
 */
using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Ausführungsart des Ablaufs
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum AblaufAusführung
	{
		/// <summary>
		///  Bodenablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufAusführung_BodenablaufMitGeruchsverschluss), typeof(TechnicalDataResourceLoader))]
		BodenablaufMitGeruchsverschluss = 1,
		
		/// <summary>
		///  Dachablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufAusführung_DachablaufBodenablaufOhneGeruchsverschluss), typeof(TechnicalDataResourceLoader))]
		DachablaufBodenablaufOhneGeruchsverschluss = 2,


		/// <summary>
		/// Every value here is explicit, so each member's number stays the same whatever the
		/// declaration order, and 4 to 99 stay free.
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufAusführung_SanitärobjektEntwässerung), typeof(TechnicalDataResourceLoader))]
		SanitärobjektEntwässerung = 3,
		
		/// <summary>
		///  Sonstige
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufAusführung_Sonstige), typeof(TechnicalDataResourceLoader))]
		Sonstige = 100
	}
}
