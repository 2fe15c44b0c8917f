/*
 * Prints the report of a heat-load document (written from its caller, 168's HeizlastDocument, which offers it among the
 * document's commands and runs it when the heat-load program asks for its report): the report model registered for
 * the heat-load document's file type (".wh4"), shown in the print preview as the engine's Print command shows the one
 * of the open document. While no report model is registered for it, the command cannot be executed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Printing.Contracts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Commands.Reporting;
using Talrovel.Studio.Heizlast.Contracts;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Heizlast.Reports.Commands
{
    [CommandRegistration("PrintHeizlastReport", Hidden = true)]
    public class PrintHeizlastReportCommand : StudioPrintReportBaseCommand
    {
        private readonly IUnityContainer _unityContainer;

        public PrintHeizlastReportCommand(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        public IHeizlastDocument HeizlastDocument { get; set; }

        public override bool CanExecute(object parameter)
        {
            return HeizlastDocument != null && HeizlastDocument.IsOpen && GetReportModelType() != null && base.CanExecute(parameter);
        }

        public override void ExecuteNonInteractive()
        {
        }

        protected override ReportModel CreateReportModel()
        {
            var reportModelType = GetReportModelType();
            return reportModelType == null ? null : (ReportModel)_unityContainer.Resolve(reportModelType);
        }

        /// <summary>The first report model registered for the heat-load document's file type; null when there is none.</summary>
        private Type GetReportModelType()
        {
            var documentExtension = Path.GetExtension(HeizlastDocument.FileName);
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.FullName.Contains("Talrovel"))
                .SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(type => string.Equals(type.GetCustomAttribute<ReportModelRegistrationAttribute>()?.DocumentExtension, documentExtension, StringComparison.CurrentCultureIgnoreCase));
        }
    }
}
