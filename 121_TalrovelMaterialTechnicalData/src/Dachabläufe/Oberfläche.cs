/*
 * Lists the surface finishes of a drain body. Finishes 1 to 11 are numbered consecutively,
 * Tauchbad and Gebeizt take 98 and 99, and SonstigeAusführung takes 100, the same number used for
 * "other" in Begleitheizung, GeruchsVerschluss and AblaufAusführung.
 */
using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum Oberfläche
	{
		/// <summary>
		/// Numbering starts at 1, so default(Oberfläche) is 0 and names no finish. IDachablauf
		/// exposes the type as Oberfläche? instead.
		/// </summary>
		[EnumDescription(nameof(Resources.Oberfläche_Unbehandelt), typeof(TechnicalDataResourceLoader))]
		Unbehandelt = 1,

		[EnumDescription(nameof(Resources.Oberfläche_Epoxiert), typeof(TechnicalDataResourceLoader))]
		Epoxiert = 2,

		[EnumDescription(nameof(Resources.Oberfläche_Grundiert), typeof(TechnicalDataResourceLoader))]
		Grundiert = 3,

		[EnumDescription(nameof(Resources.Oberfläche_Lackiert), typeof(TechnicalDataResourceLoader))]
		Lackiert = 4,

		[EnumDescription(nameof(Resources.Oberfläche_Pulverbeschichtet), typeof(TechnicalDataResourceLoader))]
		Pulverbeschichtet = 5,

		[EnumDescription(nameof(Resources.Oberfläche_Emailliert), typeof(TechnicalDataResourceLoader))]
		Emailliert = 6,

		[EnumDescription(nameof(Resources.Oberfläche_Geschliffen), typeof(TechnicalDataResourceLoader))]
		Geschliffen = 7,

		[EnumDescription(nameof(Resources.Oberfläche_Gebürstet), typeof(TechnicalDataResourceLoader))]
		Gebürstet = 8,

		[EnumDescription(nameof(Resources.Oberfläche_Poliert), typeof(TechnicalDataResourceLoader))]
		Poliert = 9,

		[EnumDescription(nameof(Resources.Oberfläche_Verchromt), typeof(TechnicalDataResourceLoader))]
		Verchromt = 10,

		/// <summary>
		/// After Eloxiert = 11 the numbers jump to 98. A new finish added here needs an explicit
		/// value from 12 to 97 so it does not collide with Tauchbad or Gebeizt.
		/// </summary>
		[EnumDescription(nameof(Resources.Oberfläche_Eloxiert), typeof(TechnicalDataResourceLoader))]
		Eloxiert = 11,

		/// <summary>
		///  Tauchbad
		/// </summary>
		[EnumDescription(nameof(Resources.Oberfläche_Tauchbad), typeof(TechnicalDataResourceLoader))]
		Tauchbad = 98,

		/// <summary>
		///  Gebeizt
		/// </summary>
		[EnumDescription(nameof(Resources.Oberfläche_Gebeizt), typeof(TechnicalDataResourceLoader))]
		Gebeizt = 99,

		/// <summary>
		/// Sonstige Ausführung
		/// </summary>
		[EnumDescription(nameof(Resources.Oberfläche_SonstigeAusführung), typeof(TechnicalDataResourceLoader))]
		SonstigeAusführung = 100
	}
}
