/*
 * Lists the areas a unit can serve: hot water (1), heating (2) or both (3).
 */
using System.ComponentModel.DataAnnotations;

namespace Talrovel.VDI3805.Blatt1001
{
	public enum EinsatzBereich
	{
		[Display(Name = "Warmwasser")]
		Warmwasser = 1,

		[Display(Name = "Heizung")]
		Heizung = 2,

		[Display(Name = "Warmwasser und Heizung")]
		WarmwasserUndHeizung = 3,
	}
}
