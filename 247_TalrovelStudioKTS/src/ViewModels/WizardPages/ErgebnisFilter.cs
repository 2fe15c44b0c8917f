/*
 * Choices for which calculated results the grid shows. Each value carries a German Description
 * text, and in each one the lowest price gets rank 1.
 */
using System.ComponentModel;

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
	public enum ErgebnisFilter
	{
		[Description("Die fünf preisgünstigsten (niedrigster Preis = Rang 1)")]
		TopFive = 0,
		[Description("Alle technisch möglichen (niedrigster Preis = Rang 1)")]
		AllValid = 1,
		[Description("Alle hinterlegten (niedrigster Preis = Rang 1)")]
		All = 2
	}
}
