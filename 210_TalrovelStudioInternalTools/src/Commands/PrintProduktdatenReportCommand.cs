/*
 * Shows a product data report in an overlay viewer. Before the viewer opens,
 * PrepareOverlayViewerAsync builds the report service and report model on a background task.
 * CreatePreviewControl then uses those two stored fields to build the preview.
 */
using System;
using System.Threading.Tasks;
using Talrovel.Core.Produktdaten.Reporting.Services;
using Talrovel.Printing.Contracts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.InternalTools.Services;

namespace Talrovel.Studio.InternalTools.Commands
{
    [CommandRegistration("PrintProduktdatenReport", Hidden=true)]
    public class PrintProduktdatenReportCommand : OverlayViewerCommand
    {
        private ProduktdatenReportDesignService _reportService;
        private readonly StudioProduktdatenReportService _studioService;
        private readonly ILicenseService _licenseService;
        private ReportModel _masterReportModel;

        public PrintProduktdatenReportCommand(StudioProduktdatenReportService studioService, ILicenseService licenseService)
        {
            _studioService = studioService;
            _licenseService = licenseService;
            // Runs asynchronously and turns off the default progress indicator, because
            // CreatePrintReportModel shows its own.
            IsExecutedAsync = true;
            ShowProgressIndicator = false;
        }

        protected override Task<bool> PrepareOverlayViewerAsync()
        {
            return Task.Run(CreatePrintReportModel);
        }

        /// <summary>
        /// Sets both fields that CreatePreviewControl needs. The installation's display name goes
        /// into the report service, and its second output is discarded.
        /// </summary>
        private bool CreatePrintReportModel()
        {
            using (ProgressIndicator.Show("Produktdatenreport drucken..."))
            {
                var installation = _licenseService.InstallationInfo.Installation;
                _reportService = _studioService.CreateReportService(installation.DisplayName, out _);
                _masterReportModel = _studioService.CreateReportModel(_reportService, 100, string.Empty, string.Empty);
            }

            return true;
        }

        protected override IDisposable CreatePreviewControl()
        {
            // Returns no control if the preparation step has not set both the service and the
            // model.
            if (_masterReportModel == null || _reportService == null)
            {
                return null;
            }

            return _reportService.CreatePreviewControl(_masterReportModel, () => true, _ => true);
        }
    }
}
