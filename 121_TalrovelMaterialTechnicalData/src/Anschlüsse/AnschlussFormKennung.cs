/*
 * Lists the connection forms a connection can have. Members 0 to 5 carry an EnumDescription that
 * resolves display text through TechnicalDataResourceLoader, while the members from Sphaero on
 * carry none.
 */
using Talrovel.Material.TechnicalData.Properties;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Anschlüsse
{
	public enum AnschlussFormKennung
	{
		[EnumDescription(nameof(Resources.AnschlussFormKennung_Glatt), typeof(TechnicalDataResourceLoader))]
		GLAT = 0,
		[EnumDescription(nameof(Resources.AnschlussFormKennung_Muffe), typeof(TechnicalDataResourceLoader))]
		MUFF = 1,
		[EnumDescription(nameof(Resources.AnschlussFormKennung_Nippel), typeof(TechnicalDataResourceLoader))]
		NIPP = 2,
		[EnumDescription(nameof(Resources.AnschlussFormKennung_Rundflansch), typeof(TechnicalDataResourceLoader))]
		RUFL = 3,
		[EnumDescription(nameof(Resources.AnschlussFormKennung_Ovalflansch), typeof(TechnicalDataResourceLoader))]
		OVFL = 4,
		[EnumDescription(nameof(Resources.AnschlussFormKennung_Zwischenflansch), typeof(TechnicalDataResourceLoader))]
		ZWFL = 5,
		// Connection forms that the connection compatibility of the product data services
		// (Talrovel.Core.Produktdaten.Services) names.
		Sphaero = 6,
		SphaeroPress = 7,
		Flatmuff = 8,
		NippelE = 9,
		Standard = 10,
		Flachdichtend = 11,
        /// <summary>
        /// Eckig and Rund have no explicit value, so they count on from Flachdichtend = 11: Eckig
        /// is 12 and Rund is 13. Inserting a member above them shifts both numbers.
        /// </summary>
        Eckig,
        Rund,
	}
}
