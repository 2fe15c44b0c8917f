/*
 * Hidden command that opens report layout management for the injected Deckblatt report model; all
 * of its work happens in GetUserInput, and ExecuteNonInteractive is left empty.
 */
using Talrovel.KTS.Reporting.ReportModels;
using Talrovel.Printing.UI;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.KTS.Commands
{
    /// <summary>
    /// KTS Deckblatt-Report bearbeiten
    /// </summary> 
    [CommandRegistration("DesignKtsDeckblattReport", Hidden = true)]
    class DesignKtsDeckblattReportCommand : StudioCommand
    {
        private readonly IPrintServiceUI _printService;
        private readonly DeckblattReportModelKts _deckblattReportMod;

        public DesignKtsDeckblattReportCommand(IPrintServiceUI printService, DeckblattReportModelKts deckblattReportMod)
        {
            IsExecutedAsync = false;
            _printService = printService;
            _deckblattReportMod = deckblattReportMod;
        }

        /// <summary>
        /// No work here: the command's whole effect comes from GetUserInput.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
        }

        /// <summary>
        /// Passes the Deckblatt report model to the print service's VerwalteReportLayouts and
        /// returns true whatever the user does there.
        /// </summary>
        public override bool GetUserInput()
        {
            _printService.VerwalteReportLayouts(_deckblattReportMod);
            return true;
        }
    }
}
