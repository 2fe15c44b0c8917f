/*
 * Lists the kinds of product in the product data report; each member's Description attribute gives
 * its display text, spelled exactly as the member, umlauts included.
 */
using System.ComponentModel;

namespace Talrovel.Core.Produktdaten.Reporting
{
	/// <summary>
	/// Art eines Produkts im Produktdatenreport.
	/// </summary>
	public enum ProduktArt
	{
		[Description("Bauteil")]
		Bauteil,

		[Description("Symbol")]
		Symbol,

		[Description("Rohr")]
		Rohr,

		[Description("Dämmung")]
		Dämmung,

		[Description("Anschlussverschraubung")]
		Anschlussverschraubung,

		[Description("Produktset")]
		Produktset,

		[Description("Zubehör")]
		Zubehör
	}
}
