/*
 * Opens the report layout management for product data reports as a hidden studio command.
 * GetUserInput reads the installation from the license service and has the studio service create
 * both a report design service and a print UI. It then builds a report parameter from the
 * installation's derivat, its display name, the ProgramData folder and the material repository.
 * The report model built from that parameter, the unfiltered product data and the manufacturer
 * repository goes to the print UI's layout management. ExecuteNonInteractive only marks the
 * command as running synchronously.
 */
using Talrovel.Common.Installation;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Studio.Material.Model;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.QueryModel;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.InternalTools.Services;
using System.ComponentModel;
using System.Windows;

namespace Talrovel.Studio.InternalTools.Commands
{
	[CommandRegistration(nameof(DesignProduktdatenReport), Hidden = true)]
	public class DesignProduktdatenReport : StudioCommand
	{
		private readonly StudioProduktdatenReportService _studioService;
		private readonly IMaterialRepository _materialRepository;
		private readonly IManufacturerRepository _manufacturerRepository;
		private readonly IUnfilteredProductData _unfilteredProductData;
		private readonly Common.Services.Contracts.Configuration.IApplicationFolders _applicationFolders;
		private readonly ILicenseService _licenseService;

		public DesignProduktdatenReport(
			StudioProduktdatenReportService studioService, 
			IMaterialRepository materialRepository, 
			IManufacturerRepository manufacturerRepository,
			IUnfilteredProductData unfilteredProductData,
			Common.Services.Contracts.Configuration.IApplicationFolders applicationFolders,
			ILicenseService licenseService)
		{
			_studioService = studioService;
			_materialRepository = materialRepository;
			_manufacturerRepository = manufacturerRepository;
			_unfilteredProductData = unfilteredProductData;
			_applicationFolders = applicationFolders;
			_licenseService = licenseService;
		}

		public override void ExecuteNonInteractive()
		{
			IsExecutedAsync = false;
		}
		public override bool GetUserInput()
		{
			Common.Installation.InstallationInfo installationInfo = _licenseService.InstallationInfo;
			Common.Installation.Installation installation = installationInfo.Installation;

			// The print UI comes back through the out parameter from the same call, so it belongs
			// to this report service and is the one that later receives the model.
			Talrovel.Core.Produktdaten.Reporting.Services.ProduktdatenReportDesignService reportService = _studioService.CreateReportService(installation.DisplayName, out Printing.UI.IPrintServiceUI printServiceUI);
			Talrovel.Core.Produktdaten.Reporting.Services.ProduktdatenReportParameter parameter = new Talrovel.Core.Produktdaten.Reporting.Services.ProduktdatenReportParameter(installationInfo.GetDerivat(), installation.DisplayName, _applicationFolders.ProgramData, _materialRepository);


			Talrovel.Core.Produktdaten.Reporting.ReportModels.ProduktdatenReportModel reportModel = reportService.CreateProduktdatenReportModel(parameter, _unfilteredProductData, _manufacturerRepository);
			// Whatever happens in the layout dialog, the method returns true afterwards.
			printServiceUI.VerwalteReportLayouts(reportModel);
			return true;
		}
	}
}
