using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Art der Nennbetriebsspannung
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum ArtDerNennBetriebsSpannung
	{
		/// <summary>
		///  AC (Wechselspannung)
		/// </summary>
		[EnumDescription(nameof(Resources.ArtDerNennBetriebsSpannung_AC), typeof(TechnicalDataResourceLoader))]
		AC = 1,

		/// <summary>
		///  DC (Gleichspannung)
		/// </summary>
		[EnumDescription(nameof(Resources.ArtDerNennBetriebsSpannung_DC), typeof(TechnicalDataResourceLoader))]
		DC = 2,

		/// <summary>
		///  AC/DC (Wechselspannung/gleichspannung)
		/// </summary>
		[EnumDescription(nameof(Resources.ArtDerNennBetriebsSpannung_ACDC), typeof(TechnicalDataResourceLoader))]
		ACDC = 3
	}
}
