/*
 * Prints a log text through the shared report printing base command. CreateReportModel builds a
 * master report from a cover-sheet model and a log-view model that holds LogText. It uses default
 * log-view options that point back at the log model.
 */
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Commands.Reporting;
using Talrovel.Studio.Services;

using Talrovel.Studio.UI.WPF.ReportModels;
using Talrovel.Printing.Contracts;

namespace Talrovel.Studio.UI.WPF.Commands
{
    /// <summary>
    /// Zeitdruck: In Ermangelung einer besseren Lösung das StudioPrintReportBaseCommand
    /// weiternutzen.
    /// </summary>
    [CommandRegistration( "PrintLogView" )]
    class PrintLogViewCommand : StudioPrintReportBaseCommand
    {
        #region member variables
        readonly IProjectServices _projectServices;
        #endregion

        /// <summary>
        /// Must be set before the report is created; CreateReportModel copies its current value
        /// into the log-view model.
        /// </summary>
        public string LogText { get; set; }

        #region ctor
        public PrintLogViewCommand(IProjectServices projectServices)
        {
            _projectServices = projectServices;
        }
        #endregion

        protected override ReportModel CreateReportModel()
        {
            // The lambda reads the active project's cover sheet only when the model invokes it,
            // not while the report model is built.
            var deckblattReportModel = new DeckblattReportModel( () => _projectServices.ActiveProject.ProjektDeckblatt );

            var logViewReportModel = new LogViewReportModel() { LogText = LogText };

            var logViewOptions = LogViewReportOptions.CreateDefault();
            logViewOptions.ReportModel = logViewReportModel;

            return new MasterReportModel( logViewOptions, new ReportModel[] { deckblattReportModel, logViewReportModel } );
        }
    }
}
