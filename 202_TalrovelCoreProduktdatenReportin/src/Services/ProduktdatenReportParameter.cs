/*
 * Carries the inputs for building a product data report: derivative, version name, program data
 * path, material repository, optional output limit, validation mode and the products to leave out.
 */
using System.Collections.Generic;
using Talrovel.Common.Installation;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Produktdaten.Reporting.Services;

public class ProduktdatenReportParameter
{
	public Derivat Derivat { get; }
	public string StudioVersionName { get; }
	public string? ProgramDataPath { get; }
	/// <summary>
	/// Not set by the constructor, so it stays null until assigned.
	/// </summary>
	public string[] AufzuzählendeHersteller { get; set; }
	public IMaterialRepository MaterialRepository { get; }
	public int? MaxOutput { get; }
	public ProductDataValidationMode ProductDataValidationMode { get; }
	/// <summary>
	/// Lookups in this set use ProduktDatenZeile.Equals and GetHashCode, so a row matches by its
	/// manufacturer, article, GewerkName, ProduktArt, symbol or pipe system and series, not by
	/// reference.
	/// </summary>
	public HashSet<ProduktDatenZeile> ZuIgnorierendeProdukte { get; }

	public ProduktdatenReportParameter(Derivat derivat, string studioVersionName, string? programDataPath,
		IMaterialRepository materialRepository, int? maxOutput, ProductDataValidationMode productDataValidationMode,
		HashSet<ProduktDatenZeile> zuIgnorierendeProdukte)
	{
		Derivat = derivat;
		StudioVersionName = studioVersionName;
		ProgramDataPath = programDataPath;
		MaterialRepository = materialRepository;
		MaxOutput = maxOutput;
		ProductDataValidationMode = productDataValidationMode;
		ZuIgnorierendeProdukte = zuIgnorierendeProdukte;
	}
}
