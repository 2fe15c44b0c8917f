/*
 * Builds a throwaway program-data folder holding one product-series group and several series, then
 * runs the report's row repository and CSV writer on it. CreateProgramData lays out the folders
 * and writes the XML files through WriteSerie and Write. Each test works in its own temp folder
 * and deletes it in finally, even when an assertion fails. Products are read for derivative DE_K,
 * so the DE-N series is expected to be missing from the output. The component library's static
 * default instance is set before GetProdukte runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Material.Implementation;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Reporting.Services;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Persisted = Talrovel.Material.ProductSeries.Model.Produktfolgen.Persistence;
using Xunit;

namespace SmallParts.Tests
{
	/// <summary>
	/// The product-data report job of 105 ("/csv /k") on a small ProgramData folder: its product series are read, filtered
	/// by the derivative, the wastewater pipe series listed and written as CSV, as PdfOrCsvCreator
	/// joins ProduktDatenZeilenRepository and CsvGenerator.
	/// </summary>
	public class ProduktdatenRepositoryTests
	{
		/// <summary>
		/// Returns the path it was given, so a caller can create the folder and keep its path in
		/// one expression. Both series written here join the group "AW-ROHRSYSTEM".
		/// </summary>
		public static string CreateProgramData(string programData)
		{
			var material = Path.Combine(programData, "Material");
			Directory.CreateDirectory(Path.Combine(material, "Produktfolgen"));
			Directory.CreateDirectory(Path.Combine(material, "data"));
			Directory.CreateDirectory(Path.Combine(programData, "BauteilLibrary"));
			// The report lists product sets below "Material\" (a Windows path); Linux takes it as a folder name.
			Directory.CreateDirectory(Path.Combine(programData, "Material\\"));
			// No articles: a manufacturer folder below Material/data makes the product data load its encrypted
			// VDI extensions, which are refused here; with "/vl" the report still lists the series' products.
			Write(Path.Combine(material, "Produktfolgen", "productseriesinfos.grinfo"),
				new[] { new Persisted.ProdukfolgenGruppenInfo { ProduktfolgenGruppenId = "AW-ROHRSYSTEM", Order = 1, Displayname = "Abwasser-Rohrsystem" } });
			// There is one series per derivative, so with DE_K only PF-K should reach the CSV.
			WriteSerie(material, "PF-K", "Abflussrohr K", "DE-K", "AR110");
			WriteSerie(material, "PF-N", "Abflussrohr N", "DE-N", "AR50");
			return programData;
		}

		/// <summary>
		/// Writes one series with a single product. The product is linked to manufacturer "acme"
		/// and the given article number, and the series is filed under the group at order 1. The
		/// file name is id plus ".productseries".
		/// </summary>
		private static void WriteSerie(string material, string id, string name, string derivate, string artikel)
		{
			var serie = new Persisted.Produktfolge { Id = id, Name = name, Derivate = derivate };
			serie.ProduktfolgenInfos.Add(new Persisted.ProdukfolgenInfo { ProduktfolgenGruppenId = "AW-ROHRSYSTEM", Order = 1 });
			serie.Produkte.Add(new ProduktfolgeItem { DatanormLink = new DatanormLink("acme", artikel) });
			Write(Path.Combine(material, "Produktfolgen", id + ".productseries"), serie);
		}

		// The product data reads its XML files as UTF-16.
		private static void Write<T>(string datei, T inhalt)
		{
			// false overwrites an existing file. Encoding.Unicode writes UTF-16 little-endian with
			// a byte-order mark.
			using (var writer = new StreamWriter(datei, false, System.Text.Encoding.Unicode))
			{
				new XmlSerializer(typeof(T)).Serialize(writer, inhalt);
			}
		}

		[Fact]
		public void CsvJob_ListsThePipesOfTheDerivativesSeries()
		{
			// The "N" format gives 32 hex digits without hyphens, so concurrent runs never share a
			// folder. Note that the folder name contains a space.
			var programData = CreateProgramData(Path.Combine(Path.GetTempPath(), "ProgramData " + Guid.NewGuid().ToString("N")));
			var csv = Path.Combine(programData, "Produkte.csv");
			try
			{
				var materialRepository = new MaterialRepository(Path.Combine(programData, "Material"), string.Empty, AssortmentId.Default);
				var parameter = new ProduktdatenReportParameter(Derivat.DE_K, "STUDIO K", programData, materialRepository, null,
					ProductDataValidationMode.UnvollständigeProdukteListen, null);
				// DefaultInstance is a static member, so the library chosen for the derivative's
				// id stays set for later code in the same process.
				ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(Path.Combine(programData, "BauteilLibrary"), parameter.Derivat.Id, null);
				var produkte = new ProduktDatenZeilenRepository(parameter, new UnfilteredProductData(programData), materialRepository.ManufacturerRepository).GetProdukte();
				// The rows are sorted before writing, in the same order the CSV job uses.
				new CsvGenerator().SaveToCsvFile(new ProdukteSortierer().SortiereProdukte(produkte).ToArray(), csv);

				var zeilen = File.ReadAllLines(csv);
				// Two lines, with the product at index 1, leave room for exactly one product row,
				// so PF-N (DE-N) is not listed.
				Assert.Equal(2, zeilen.Length);
				Assert.Contains(";Abwasser;", zeilen[1]);
				// No article data exists, so AR110 cannot be resolved and the row carries a
				// not-found marker after the article number.
				Assert.Contains(";Abflussrohr K;AR110;<Artikel nicht gefunden:", zeilen[1]);
			}
			finally
			{
				// The recursive delete also removes Produkte.csv, which was written inside the
				// folder.
				Directory.Delete(programData, true);
			}
		}

		[Fact]
		public void CsvJob_ListsAPipeWithoutArticleLinkAsNotSet()
		{
			var programData = CreateProgramData(Path.Combine(Path.GetTempPath(), "ProgramData " + Guid.NewGuid().ToString("N")));
			// Adds a third DE-K series at order 2 in the same group; its product has no
			// DatanormLink.
			var serie = new Persisted.Produktfolge { Id = "PF-L", Name = "Abflussrohr L", Derivate = "DE-K" };
			serie.ProduktfolgenInfos.Add(new Persisted.ProdukfolgenInfo { ProduktfolgenGruppenId = "AW-ROHRSYSTEM", Order = 2 });
			serie.Produkte.Add(new ProduktfolgeItem());
			// It is written into the folder that CreateProgramData made, so it is read together
			// with the other series.
			Write(Path.Combine(programData, "Material", "Produktfolgen", "PF-L.productseries"), serie);
			try
			{
				var materialRepository = new MaterialRepository(Path.Combine(programData, "Material"), string.Empty, AssortmentId.Default);
				var parameter = new ProduktdatenReportParameter(Derivat.DE_K, "STUDIO K", programData, materialRepository, null,
					ProductDataValidationMode.UnvollständigeProdukteListen, null);
				ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(Path.Combine(programData, "BauteilLibrary"), parameter.Derivat.Id, null);
				var produkte = new ProduktDatenZeilenRepository(parameter, new UnfilteredProductData(programData), materialRepository.ManufacturerRepository).GetProdukte();

				// A product without an article link is still listed, with a placeholder as its
				// ArtikelId instead of being dropped.
				Assert.Contains(produkte, p => p.ProduktfolgenName == "Abflussrohr L" && p.ArtikelId == "<Artikel-Nummer nicht gesetzt>");
			}
			finally
			{
				Directory.Delete(programData, true);
			}
		}
	}
}
