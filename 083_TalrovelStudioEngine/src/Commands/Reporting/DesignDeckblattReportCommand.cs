/*
 * Hidden command that opens the print service's report layout management for the injected
 * Deckblatt report model. All the work happens in GetUserInput, which always returns true, while
 * ExecuteNonInteractive does nothing. The command is flagged as not executed asynchronously.
 */
using Talrovel.Printing.Contracts;
using Talrovel.Printing.UI;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.ProjectData.Report.Reporting;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Commands.Reporting
{
	[CommandRegistration("DesignDeckblattReport", Hidden = true)]
	internal class DesignDeckblattReportCommand : StudioCommand
	{
		private readonly IPrintServiceUI _printService;
		private readonly DeckblattReportModel _deckblattReportMod;

		public DesignDeckblattReportCommand(IPrintServiceUI printService, DeckblattReportModel deckblattReportMod)
		{
			IsExecutedAsync = false;
			_printService = printService;
			_deckblattReportMod = deckblattReportMod;
		}
		
		public override void ExecuteNonInteractive()
		{
		}

		public override bool GetUserInput()
		{
			_printService.VerwalteReportLayouts(_deckblattReportMod);
			return true;
		}
	}
}
