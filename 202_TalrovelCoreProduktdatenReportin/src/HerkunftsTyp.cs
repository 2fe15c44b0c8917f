using System.ComponentModel;

namespace Talrovel.Core.Produktdaten.Reporting
{
	/// <summary>
	/// Woher ein Produkt im Produktdatenreport stammt.
	/// </summary>
	public enum HerkunftsTyp
	{
		[Description("Hydraulisch")]
		Hydraulisch,

		[Description("Produktset")]
		Produktset,

		[Description("Zubehör")]
		Zubehör
	}
}
