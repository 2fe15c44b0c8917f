/*
 * Holds seven injected dependencies and uses them to build the two pieces of product data
 * reporting. CreateReportService builds a print service from folder paths, user data and the
 * version name, wraps it in a design service, and also hands the print service back through an out
 * parameter. CreateReportModel builds a report parameter from the license's installation info, the
 * program data folder and the material repository. The caller-supplied report service then turns
 * that parameter into the model. The two methods share nothing but the injected dependencies, so
 * they can be called in any order.
 */
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Reporting.Services;
using Talrovel.Printing.UI;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Studio.Engine.Services.Licensing;

namespace Talrovel.Studio.InternalTools.Services
{
    public class StudioProduktdatenReportService 
    {
        private readonly IApplicationFolders _applicationFolders;
        private readonly IVariableEnvironmentProvider _variableEnvironmentProvider;
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IUnfilteredProductData _unfilteredProductData;
        private readonly IUserDataRepository _userDataRepository;
        private readonly ILicenseService _licenseService;

        public StudioProduktdatenReportService(
            IApplicationFolders applicationFolders,
            IVariableEnvironmentProvider variableEnvironmentProvider,
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            IUnfilteredProductData unfilteredProductData, IUserDataRepository userDataRepository,
            ILicenseService licenseService)
        {
            _applicationFolders = applicationFolders;
            _variableEnvironmentProvider = variableEnvironmentProvider;
            _materialRepository = materialRepository;
            _manufacturerRepository = manufacturerRepository;
            _unfilteredProductData = unfilteredProductData;
            _userDataRepository = userDataRepository;
            _licenseService = licenseService;
        }

        public ProduktdatenReportDesignService CreateReportService(string studioVersionName, out IPrintServiceUI printService)
        {
            // Plain string concatenation with the trailing backslash kept, so an
            // ApplicationDirectory of C:\App gives C:\App\Templates\Configuration\.
            string templateConfigDirectory = _applicationFolders.ApplicationDirectory + @"\Templates\Configuration\";

            // The out parameter receives the same print service instance that the returned design
            // service is constructed with, so the caller holds both.
            printService = ProduktdatenReportDesignService.CreatePrintService(_applicationFolders.TempDirectory, _variableEnvironmentProvider,
                _applicationFolders.ConfigDirectory, _applicationFolders.UserConfigDirectory, templateConfigDirectory,
                _userDataRepository, studioVersionName);

            return new ProduktdatenReportDesignService(printService);
        }

        /// <summary>
        /// maxOutput is passed unchanged into the report parameter, so null stays null there.
        /// </summary>
        public Printing.Contracts.ReportModel CreateReportModel(ProduktdatenReportService produktdatenReportService,
            int? maxOutput, string studioVersionName, string studioVersionNumber)
        {
            // InstallationInfo is read once: its GetDerivat result and the installation's display
            // name go into the parameter alongside the program data folder.
            var installationInfo = _licenseService.InstallationInfo;
            var installation = installationInfo.Installation;
            var parameter = new ProduktdatenReportParameter(installationInfo.GetDerivat(), installation.DisplayName,
                _applicationFolders.ProgramData, _materialRepository, maxOutput);

            // Building the model is left to the passed-in service; this class only adds the
            // unfiltered product data, the manufacturer repository and the version strings.
            return produktdatenReportService.CreateReportModel(parameter, _unfilteredProductData,
                _manufacturerRepository, studioVersionName, studioVersionNumber);
        }
    }
}
