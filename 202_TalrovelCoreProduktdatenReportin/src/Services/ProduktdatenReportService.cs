/*
 * Builds the product data report. Rows either come ready-made or are loaded by a
 * ProduktDatenZeilenRepository fed from the parameter and sorted by ProdukteSortierer. The
 * generator turns them into a ProduktdatenReportModel, which is wrapped together with a cover
 * model into a MasterReportModel. Static helpers export such a master model to PDF or open the
 * designer for it, using a shared page layout with logo, footer texts and the current date. The
 * caller supplies the print-to-PDF service as a factory that receives the layout as a delegate
 * plus a variable environment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Utilities;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Printing;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Reporting.ReportModels;
using Talrovel.Material.Articles;
using Talrovel.Material.Articles.Persistence;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.Variables;

namespace Talrovel.Core.Produktdaten.Reporting.Services;

/// <summary>
/// Dieser Service stellt Berechnungen zur Verfügung, die für den ProduktdatenReport
/// benötigt werden.
/// </summary>
public class ProduktdatenReportService
{
	public MasterReportModel CreateReportModel(IEnumerable<ProduktDatenZeile> produkte, 
		string studioVersionName, string studioVersionNumber)
	{
		// Rows are used in the given order; unlike the parameter overload, no sorting happens
		// here.
		var reportModel = CreateProduktdatenReportModel(produkte);

		return CreateMasterReportModel(reportModel, studioVersionName, studioVersionNumber);
	}

	public MasterReportModel CreateReportModel(ProduktdatenReportParameter parameter, 
		IUnfilteredProductData unfilteredProductData, IManufacturerRepository manufacturerRepository,
		string studioVersionName, string studioVersionNumber)
	{
		var reportModel = CreateProduktdatenReportModel(parameter, unfilteredProductData, manufacturerRepository);

		return CreateMasterReportModel(reportModel, studioVersionName, studioVersionNumber);
	}

	private MasterReportModel CreateMasterReportModel(ReportModels.ProduktdatenReportModel reportModel,
		 string studioVersionName, string studioVersionNumber)
	{
		var deckblattReportModel = new DeckblattReportModelProdukte
		{
			StudioVersionName = studioVersionName,
			StudioVersionNumber = studioVersionNumber
		};

		// Fresh default options are created on each call and given the data model.
		var produktdatenReportOptions = ReportOptions.ProduktdatenReportOptions.CreateDefault();
		produktdatenReportOptions.ReportModel = reportModel;

		// The cover model comes first and the data model second.
		return new MasterReportModel(produktdatenReportOptions,
			new ReportModel[] { deckblattReportModel, reportModel });
	}

	public ProduktdatenReportModel CreateProduktdatenReportModel(ProduktdatenReportParameter parameter, 
		IUnfilteredProductData unfilteredProductData, IManufacturerRepository manufacturerRepository )
	{
		var zeilenRepository =
			new ProduktDatenZeilenRepository(parameter, unfilteredProductData, manufacturerRepository );

		var produkte = zeilenRepository.GetProdukte();
		// Sorted and materialized before generation, so the generator enumerates a fixed array.
		var produkteArray = new ProdukteSortierer().SortiereProdukte(produkte).ToArray();
		
		return CreateProduktdatenReportModel(produkteArray);
	}


	private ReportModels.ProduktdatenReportModel CreateProduktdatenReportModel(IEnumerable<ProduktDatenZeile> produkte)
	{
		var reportModelGenerator = new ProduktdatenReportModelGenerator();

		return reportModelGenerator.CreateReportDataModel(produkte);
	}

	#region Report drucken

	protected static ISeitenLayoutOptionen GetSeitenLayoutOptionen(string studioVersionName)
	{
		// Built anew on each call, so the footer date is the date of that call, not the date the
		// service was created.
		var applicationLayoutInfo = new SeitenLayoutOptionen
		{
			Firmenlogo = "TalrovelLogo2.png",
			FußzeileLinks1 = studioVersionName,
			FußzeileLinks2 = "Beispielfirma AG",
			
			FußzeileMitte1 = DateTime.Now.ToShortDateString(),
			FußzeileMitte2 = "www.beispielfirma.example",
			FußzeileRechts2 = "info@beispielfirma.example",
			
			Kopfzeile1 = string.Empty,
			Kopfzeile2 = string.Empty,
		};

		return new ReportSeitenLayoutOptionen(applicationLayoutInfo);
	}

	public static void PrintToPdf(MasterReportModel produktdatenReportDataModel, string outputFileName,
		string studioVersionName, Func<Func<ISeitenLayoutOptionen>, IVariableEnvironmentProvider, IPrintToPdfService> printToPdfServiceCreator)
	{
		// Only the version name reaches the variable environment; its other arguments are null or
		// a delegate returning null.
		var vep = new VariableEnvironmentProvider(() => null, studioVersionName, null, null);

		var printToPDFService =
			printToPdfServiceCreator(() => GetSeitenLayoutOptionen(studioVersionName), vep);

		printToPDFService.ExportReport(produktdatenReportDataModel, outputFileName);
	}

	public static void DesignReport(MasterReportModel masterReportModel, string studioVersionName, 
		Func<Func<ISeitenLayoutOptionen>, IVariableEnvironmentProvider, IPrintToPdfService> printToPdfServiceCreator)
	{
		foreach (var reportModel in masterReportModel.ReportModels)
		{
			//  Das erste Report Model ist die Deckblatt! 
			if (reportModel is ReportDataModel { IsMainReport: true } reportDataModel)
			{
				var vep = new VariableEnvironmentProvider(() => null, studioVersionName, null, null);
				var printToPDFService =
					printToPdfServiceCreator(() => GetSeitenLayoutOptionen(studioVersionName), vep);

				printToPDFService.DesignReport(reportDataModel);
			}
		}
	}

		#endregion
	
}
