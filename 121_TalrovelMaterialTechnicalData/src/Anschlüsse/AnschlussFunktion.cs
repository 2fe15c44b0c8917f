using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Anschlüsse
{
	/// <summary>
	///  Funktion eines Anschlusses
	/// </summary>
	public enum AnschlussFunktion
	{
		/// <summary>
		/// Eingang
		/// </summary>
		[Description("Eingang")]
		[EnumDescription(nameof(Resources.AnschlussFunktion_Eingang), typeof(TechnicalDataResourceLoader))]
		E,
		/// <summary>
		/// Ausgang
		/// </summary>
		[Description("Ausgang")]
		[EnumDescription(nameof(Resources.AnschlussFunktion_Ausgang), typeof(TechnicalDataResourceLoader))]
		A,
		/// <summary>
		/// Unbestimmt
		/// </summary>
		[Description("Unbestimmt")]
		[EnumDescription(nameof(Resources.AnschlussFunktion_Unbestimmt), typeof(TechnicalDataResourceLoader))]
		U,
		/// <summary>
		/// Befestigung
		/// </summary>
		[Description("Befestigung")]
		[EnumDescription(nameof(Resources.AnschlussFunktion_Befestigung), typeof(TechnicalDataResourceLoader))]
		B,
		// Through connection (the inlet of a fitting such as a wall disc), also as a consumer
		// connection; named by the fitting search of the product data services.
		Durchgang,
		DurchgangAlsVerbraucheranschluss,
        Vorlauf,
    }
}
