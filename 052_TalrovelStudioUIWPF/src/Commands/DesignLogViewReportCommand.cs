/*
 * Hidden command that does all its work in GetUserInput, where it passes the injected
 * LogViewReportModel to the print service's VerwalteReportLayouts; ExecuteNonInteractive does
 * nothing.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Printing.UI;
using Talrovel.Studio.UI.WPF.ReportModels;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration("DesignLogViewReportCommand", Hidden = true)]
    public class DesignLogViewReportCommand : StudioCommand
    {
        private readonly IPrintServiceUI _printService;
        private readonly LogViewReportModel _logViewReportModel;

        public DesignLogViewReportCommand(IPrintServiceUI printService, LogViewReportModel logViewReportModel)
        {
            _printService = printService;
            _logViewReportModel = logViewReportModel;
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            _printService.VerwalteReportLayouts(_logViewReportModel);
            // Returns true whatever the outcome of the print service call.
            return true;
        }
    }
}
