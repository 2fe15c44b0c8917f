/*
 * Registers the DesignKtsReport command, which passes the injected summary report to the print
 * service's VerwalteReportLayouts call during its interactive step and does nothing when run
 * non-interactively.
 */
namespace Talrovel.Studio.KTS.Commands
{
    using Engine.CommandModel;

    using KTS.UI.ReportModels;
    using Printing.UI;

    [CommandRegistration("DesignKtsReport", CommandAdapterType = typeof(CommandAdapter.IsKtsBaugruppeSelected))]
    internal class DesignKtsReportCommand : KtsCommand
    {
        private readonly IPrintServiceUI _printService;
        private readonly KtsSummaryReport _report;

        public DesignKtsReportCommand(KtsSummaryReport report, IPrintServiceUI printService)
        {
            _report = report;
            _printService = printService;
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            _printService.VerwalteReportLayouts(_report);

            // Always returns true once VerwalteReportLayouts returns, so the result never depends
            // on what that call did.
            return true;
        }
    }
}
