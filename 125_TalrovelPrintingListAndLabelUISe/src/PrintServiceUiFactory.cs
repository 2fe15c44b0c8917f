/*
 * Hands callers the List & Label print service behind the IPrintServiceUI interface. Every
 * argument passes through unchanged, so callers need no reference to the concrete
 * ListAndLabelPrintServiceUi type.
 */
using System;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.UI.Services;
using Talrovel.Printing.UI.ViewModels;

namespace Talrovel.Printing.UI
{
    /// <summary>
    /// Erstellt den Druck-Service mit Oberfläche (List &amp; Label).
    /// </summary>
    public static class PrintServiceUiFactory
    {
        public static IPrintServiceUI CreatePrintService(string tempDirectory, string privateDocumentsDirectory, Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory,
            IVariableEnvironmentProvider variableEnvironmentProvider, IProgressVisualizer progressVisualizer, Func<ReportOptionenEditorViewModel> optionenViewModelFactory)
        {
            // Each call builds a new service; nothing is cached or shared between calls here.
            return new ListAndLabelPrintServiceUi(tempDirectory, privateDocumentsDirectory, seitenLayoutOptionenFactory, variableEnvironmentProvider, progressVisualizer, optionenViewModelFactory);
        }
    }
}
