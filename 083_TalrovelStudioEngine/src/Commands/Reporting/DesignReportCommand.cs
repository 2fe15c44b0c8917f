/*
 * Hidden command that opens the print service's report layout management for the injected
 * ReportModel. GetUserInput does all the work and always returns true, while ExecuteNonInteractive
 * is empty. The command is flagged as not executed asynchronously.
 */
using Talrovel.Printing.Contracts;
using Talrovel.Printing.UI;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Common.ProjectData.Report.Reporting;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Commands.Reporting
{
	[CommandRegistration("DesignReport", Hidden = true)]
	internal class DesignReportCommand : StudioCommand
	{
		private readonly IPrintServiceUI _printService;
		private readonly ReportModel _reportModel;

		public DesignReportCommand(IPrintServiceUI printService, ReportModel reportBaseModel)
		{
			IsExecutedAsync = false;
			
			_printService = printService;
			_reportModel = reportBaseModel;
		}

		public override void ExecuteNonInteractive()
		{
		}

		public override bool GetUserInput()
		{
			_printService.VerwalteReportLayouts(_reportModel);
			return true;
		}
	}
}
