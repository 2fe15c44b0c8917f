/*
 * Extends the report service with the interactive side: building the print service with this
 * report's options editor and page layout, opening a preview dialog, and creating preview
 * controls. CreatePrintService first maps the options view model to its editor control. It then
 * hands the print service factories for the page layout and the options view model, so those
 * objects are built by the print service when it calls them, not here. CreateDialog builds the
 * report model off the UI thread and then creates the preview control through the dialog's
 * dispatcher.
 */
using System;
using System.Threading.Tasks;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Printing;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.Produktdaten.Reporting.ReportModels;
using Talrovel.Core.Produktdaten.Reporting.ReportOptions;
using Talrovel.Core.Produktdaten.Reporting.Views.Controls;
using Talrovel.Core.Products;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.ReportOptions;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;

namespace Talrovel.Core.Produktdaten.Reporting.Services;

/// <summary>
/// Dieser Service stellt Berechnungen zur Verfügung, die für den ProduktdatenReport
/// benötigt werden.
/// </summary>
public class ProduktdatenReportDesignService : ProduktdatenReportService
{
	private readonly IPrintServiceUI _printService;

	public static IPrintServiceUI CreatePrintService(
		string tempDirectory,
		IVariableEnvironmentProvider variableEnvironmentProvider,
		string applicationConfigDirectory,
		string userConfigDirectory,
		string? defaultOptionsDirectory,
		IUserDataRepository userDataRepository,
		string studioVersionName
		)
	{
		// Registered before the print service is created, so the print options template selector
		// can resolve the editor control for ProduktdatenReportOptionsEditorViewModel.
		TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, ProduktdatenReportOptionenEditorControl>(
			typeof(ProduktdatenReportOptionsEditorViewModel));

		return PrintServiceUiFactory.CreatePrintService(
			tempDirectory,
			null,
			() => GetSeitenLayoutOptionen(studioVersionName),
			variableEnvironmentProvider,
			null,
			() => CreateOptionsViewModel(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, userDataRepository));
	}

	public ProduktdatenReportDesignService(IPrintServiceUI printService)
	{
		_printService = printService;
	}

	public async Task<PrintPreviewDialog> CreateDialog(
		ProduktdatenReportParameter parameter,
		IUnfilteredProductData unfilteredProductData,
		IManufacturerRepository manufacturerRepository,
		EditProjectDataHandler editProjectData,
		EditApplicationDataHandler editApplicationData,
		IPrintServiceUI printService)
	{
		// Created on the calling thread, whose dispatcher later runs the control creation; WPF
		// objects may only be touched from the thread that created them.
		var dialog = new PrintPreviewDialog();

		// ConfigureAwait(false) lets the continuation run on a pool thread, which is why the UI
		// work that follows goes through the dispatcher.
		var reportModel = await Task.Run(() =>
			CreateProduktdatenReportModel(parameter, unfilteredProductData, manufacturerRepository)).ConfigureAwait(false);
		
		dialog.Dispatcher.Invoke(() =>
		{
			// Uses the printService argument, not the _printService field that
			// CreatePreviewControl uses.
			var printControl = printService.CreatePrintPreviewControl(reportModel, editProjectData, editApplicationData);
			dialog.SetPrintControl(printControl);
		});

		return dialog;
	}

	public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData)
	{
		return _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
	}

	private static ProduktdatenReportOptionsEditorViewModel CreateOptionsViewModel(
		string applicationConfigDirectory,
		string userConfigDirectory,
		string? defaultOptionsDirectory,
		IUserDataRepository userDataRepository)
	{
		// The same repository instance goes to both the preset picker and the editor view model,
		// so both work against one options store.
		var optionsRepository =
			new ProduktdatenReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);

		var presetPicker = new PresetPickerViewModel<ProduktdatenReportOptions>(applicationConfigDirectory, 
			userConfigDirectory, defaultOptionsDirectory, optionsRepository, InputBoxFassade.Create());
		
		return new ProduktdatenReportOptionsEditorViewModel(optionsRepository, presetPicker, userDataRepository);
	}
}
