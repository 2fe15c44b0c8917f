/*
 * Defines the five groups a parts-list filter can belong to; each carries a fixed German display
 * description and a resource key paired with ResourceLoader for a localized label.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Partslist.UI.Properties;

namespace Talrovel.Core.Partslist.UI.ViewModels
{
	/// <summary>
	/// Members have no explicit values, so they number from 0 in declaration order; reordering or
	/// inserting one changes the numeric value of each member after it.
	/// </summary>
	public enum FilterGroup
	{
		/// <summary>
		/// Berechnete Dokumente
		/// </summary>
		[Display(Description = "Berechnete Dokumente")]
		[EnumDescription(nameof(Resources.FilterGroup_Berechnete_Dokumente), typeof(ResourceLoader))]
		Dokument,

		/// <summary>
		/// Gewerke
		/// </summary>
		[Display(Description = "Gewerke")]
		[EnumDescription(nameof(Resources.FilterGroup_Gewerke), typeof(ResourceLoader))]
		Gewerk,

		/// <summary>
		/// Bauabschnitt
		/// </summary>
		[Display(Description = "Bauabschnitte")]
		[EnumDescription(nameof(Resources.FilterGroup_Bauabschnitte), typeof(ResourceLoader))]
		Bauabschnitt,

		/// <summary>
		/// Medium
		/// </summary>
		[Display(Description = "Medien")]
		[EnumDescription(nameof(Resources.FilterGroup_Medien), typeof(ResourceLoader))]
		Medium,

		/// <summary>
		/// Hersteller
		/// </summary>
		[Display(Description = "Hersteller")]
		[EnumDescription(nameof(Resources.FilterGroup_Hersteller), typeof(ResourceLoader))]
		Hersteller
	}
}
