/*
 * Builds product data reports. A static entry point creates a report parameter for one derivative
 * and points the process-wide ComponentRepository.DefaultInstance at that derivative's component
 * library. A creator instance then writes one report per requested manufacturer, or one unfiltered
 * report. Each report's rows are loaded through ProduktDatenZeilenRepository, sorted, and written
 * as CSV, PDF or both into a Produktdatenkatalog folder under the data path. The N-minus-K path
 * first collects the K products and then produces the N report with those rows excluded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Services;
using Talrovel.Printing.ListAndLabel.UI;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Reporting.Services;
using Talrovel.Core.Products;
using Talrovel.Core.Material.Model;

namespace Talrovel.Core.Produktdaten.Reporting.ProduktdatenReport
{
	class PdfOrCsvCreator
	{
		/// <summary>
		/// Process-wide flag, so ListAndLabelPrintServiceFactory.Init runs once even when several
		/// creator instances write PDFs in one run.
		/// </summary>
		private static bool _inited;
		/// <summary>
		/// Shared by every OutputHersteller call on this instance; its AufzuzählendeHersteller is
		/// overwritten at the start of each call.
		/// </summary>
		private readonly ProduktdatenReportParameter _parameter;

		/// <summary>
		/// Erzeugt Produktdatenreport für Studio mit Studio-Schnittstellenversion '<paramref name="idOfCurrentInstallation"/>'.
		/// </summary>
		public static void OutputStudioVersion(string idOfCurrentInstallation, string studioVersionName, string programDataPath, bool csvOutput, bool reportOutput, string[] aufzuzählendeHersteller, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, int? maxOutput, ProductDataValidationMode productDataValidationMode, HashSet<ProduktDatenZeile> zuIgnorierendeProdukte = null)
		{
			// Only the id "kem" selects DE_K; every other id, including "den", selects DE_N.
			var parameter = new ProduktdatenReportParameter(idOfCurrentInstallation == "kem" ? Derivat.DE_K : Derivat.DE_N, studioVersionName, programDataPath, materialRepository, maxOutput, productDataValidationMode, zuIgnorierendeProdukte);
			// Throws for any id other than "kem" or "den", or when no manufacturer filter file
			// exists, before any report is written.
			var herstellerFilter = CreateHerstellerFilter(idOfCurrentInstallation, programDataPath);
			// Replaces the static default for the whole process, so in one run the derivative set
			// last is the one in effect.
			ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(Path.Combine(programDataPath, "BauteilLibrary"), parameter.Derivat.Id, null);
			var unfilteredProductData = new UnfilteredProductData(programDataPath);
			var version = GetStudioVersion();
			var creator = new PdfOrCsvCreator(parameter);

			// Each listed manufacturer gets its own files; an empty list gives a single report
			// without manufacturer restriction.
			if (aufzuzählendeHersteller.Any())
			{
				foreach (var hersteller in aufzuzählendeHersteller)
				{
					creator.OutputHersteller(unfilteredProductData, hersteller, version, csvOutput, reportOutput, herstellerFilter, manufacturerRepository);
				}
			}
			else
			{
				creator.OutputHersteller(unfilteredProductData, null, version, csvOutput, reportOutput, herstellerFilter, manufacturerRepository);
			}
		}

		private static string GetStudioVersion()
		{
			// The reported version is the file version of the executable lying next to this
			// program's assembly, not of this program; a missing file throws.
			var dateiPfad = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "TalrovelStudio.exe");
			if (!File.Exists(dateiPfad))
			{
				throw new InvalidOperationException("Datei nicht gefunden: '" + dateiPfad + "'");
			}
	
			var fvi = FileVersionInfo.GetVersionInfo(dateiPfad);
			return fvi.FileVersion;
		}

		public static void OutputStudioNminusKVersion(string programDataPath, bool csvOutput, bool reportOutput, string[] aufzuzählendeHersteller, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, int? maxOutput, ProductDataValidationMode productDataValidationMode)
		{
			const string idOfCurrentInstallation = "kem";
			var parameter = new ProduktdatenReportParameter(Derivat.DE_K, "Studio K Version", programDataPath, materialRepository, maxOutput, productDataValidationMode, null);
			var herstellerFilter = CreateHerstellerFilter(idOfCurrentInstallation, programDataPath);
			ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(Path.Combine(programDataPath, "BauteilLibrary"), parameter.Derivat.Id, null);
			var unfilteredProductData = new UnfilteredProductData(programDataPath);

			var repository = new ProduktDatenZeilenRepository(parameter, unfilteredProductData, manufacturerRepository);
			// Materialised into a set before OutputStudioVersion switches the static component
			// library to the N derivative; membership follows ProduktDatenZeile equality.
			var zuIgnorierendeProdukte = repository.GetProdukte().ToHashSet();

			// The N report omits every row contained in the K set, leaving the products found only
			// in N.
			OutputStudioVersion("den", "Studio N-K Version", programDataPath, csvOutput, reportOutput, aufzuzählendeHersteller, materialRepository, manufacturerRepository, maxOutput, productDataValidationMode, zuIgnorierendeProdukte);
		}

		private PdfOrCsvCreator(ProduktdatenReportParameter parameter)
		{
			_parameter = parameter;
		}

		private void OutputHersteller(IUnfilteredProductData unfilteredProductData, string herstellerId, string version, 
			bool csvOutput, bool reportOutput, IHerstellerFilter herstellerFilter, IManufacturerRepository manufacturerRepository)
		{
			var herstellerText = string.Empty;
			string[] aufzuzählendeHerstellerOverride = null;
			// A null or whitespace id, for example from "/hersteller=a;;b", gives an unrestricted
			// report, and the override is reset to null so the previous loop pass's filter does
			// not carry over.
			if (!string.IsNullOrWhiteSpace(herstellerId))
			{
				herstellerText = " (" + herstellerId + ")";
				aufzuzählendeHerstellerOverride = new[] { herstellerId };
			}

			var reportName = _parameter.StudioVersionName + " " + version + " " + herstellerText;
			_parameter.AufzuzählendeHersteller = aufzuzählendeHerstellerOverride;

			var repository = new ProduktDatenZeilenRepository(_parameter, unfilteredProductData, manufacturerRepository);
			var unsortedProduktdatenZeilen = (IEnumerable<ProduktDatenZeile>)repository.GetProdukte();

			var produktdatenZeilen = new ProdukteSortierer().SortiereProdukte(unsortedProduktdatenZeilen).ToArray();

			// The second-resolution timestamp separates runs; CSV and PDF of one report share this
			// base name.
			var dateiBasisName = $"Produkte {reportName} {DateTime.Now:yy_MM_dd-HH_mm_ss}";

			if (csvOutput)
			{
				var csvDatei = Path.Combine(GetProgramDataProduktdatenkatalogDirectory(), dateiBasisName + ".csv");
				Console.WriteLine("CSV Ausgabe beginnt (Version " + version + ", Datei " + csvDatei + ")...");
				var csvGenerator = new CsvGenerator();
				csvGenerator.SaveToCsvFile(produktdatenZeilen, csvDatei);
			}

			if (reportOutput)
			{
				var outputFile = Path.Combine(GetProgramDataProduktdatenkatalogDirectory(), dateiBasisName + ".pdf");
				Console.WriteLine("PDF Ausgabe beginnt (Version " + version + ", Datei " + outputFile + ")...");
				CheckInitListAndLabelPrintServiceFactory();

				var reportModel = new ProduktdatenReportService().CreateReportModel(produktdatenZeilen, _parameter.StudioVersionName, version);

				// MaxOutput is set only in design mode, which takes the report design path instead
				// of writing the PDF file.
				if (_parameter.MaxOutput.HasValue)
				{
					ProduktdatenReportService.DesignReport(reportModel, reportName, CreatePrintToPdfService);
				}
				else
				{
					ProduktdatenReportService.PrintToPdf(reportModel, outputFile, reportName, CreatePrintToPdfService);
				}
			}
		}

		private IPrintToPdfService CreatePrintToPdfService(Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory, IVariableEnvironmentProvider variableEnvironmentProvider)
		{
			return new PrintToPdfService(seitenLayoutOptionenFactory, variableEnvironmentProvider);
		}

		private string GetProgramDataProduktdatenkatalogDirectory()
		{
			var dataPath = _parameter.ProgramDataPath;
			var path = Path.Combine(dataPath, "Produktdatenkatalog");
			// Created on first use so both outputs can write into it.
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			return path;
		}

		private void CheckInitListAndLabelPrintServiceFactory()
		{
			if (!_inited)
			{
				ListAndLabelPrintServiceFactory.Init();
				_inited = true;
			}
		}

		/// <summary>
		/// Lookup order: the derivative-specific name, that name without its trailing "_x", the
		/// generic HerstellerAuswahl name, then that without "_x"; the first existing file wins and
		/// none found throws.
		/// </summary>
		private static IHerstellerFilter CreateHerstellerFilter(string studioVersion, string programDataPath)
		{
			string dateiName;
			switch (studioVersion)
			{
				case "kem":
					dateiName = "HerstellerAuswahl_Telviro.herstellerfilter_x";
					break;
				case "den":
					dateiName = "HerstellerAuswahl_Neutral.herstellerfilter_x";
					break;
				default:
					throw new InvalidOperationException("Nicht unterstützte Studioversion: '" + studioVersion + "'");
			}

			var herstellerAuswahlSteuerDatei = Path.Combine(programDataPath, dateiName);
			if (!File.Exists(herstellerAuswahlSteuerDatei))
			{
				herstellerAuswahlSteuerDatei = Path.Combine(programDataPath, dateiName.Substring(0, dateiName.Length - 2));
				if (!File.Exists(herstellerAuswahlSteuerDatei))
				{
					dateiName = "HerstellerAuswahl.herstellerfilter_x";
					herstellerAuswahlSteuerDatei = Path.Combine(programDataPath, dateiName);
					if (!File.Exists(herstellerAuswahlSteuerDatei))
					{
						herstellerAuswahlSteuerDatei = Path.Combine(programDataPath, dateiName.Substring(0, dateiName.Length - 2));
						if (!File.Exists(herstellerAuswahlSteuerDatei))
						{
							throw new InvalidOperationException("Ungültiger ProgramData-Pfad: '" + programDataPath + "'.");
						}
					}
				}
			}

			// The collection is read from the chosen file only when the repository invokes this
			// factory.
			Func<IHerstellerAuswahlDatenCollection> createHerstellerAuswahlDatenCollection = () => new HerstellerAuswahlDatenCollection(herstellerAuswahlSteuerDatei);
			return new HerstellerFilterRepository(createHerstellerAuswahlDatenCollection);
		}

	}
}
