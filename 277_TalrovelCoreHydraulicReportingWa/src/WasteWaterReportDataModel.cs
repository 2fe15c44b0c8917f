/*
 * Report data model for the waste-water report that also drives the progress display. Refresh
 * starts a new progress event with two steps per flow path, IncrementProgress advances and
 * republishes it while letting the WPF dispatcher catch up, and progress events from the print
 * service republish the same event. When any of these paths finds a cancellation flagged on the
 * current event, it clears the event, aborts the model refresh and throws
 * OperationCanceledByUserException.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.Properties;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.UI;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    /// <summary>
    ///     Report-Modell für den Abwasserreport.
    /// </summary>
    public class WasteWaterReportDataModel : ReportDataModel
    {
        private readonly ProgressManager _progressManager;
        private readonly int _fließwegAnzahl;
        /// <summary>
        /// The running progress event; it is null before the first Refresh and after a
        /// cancellation, and while it is null IncrementProgress does nothing.
        /// </summary>
        private ProgressEvent _progressEvent;

        public WasteWaterReportDataModel(ProgressManager progressManager,
                                         IEnumerable<Field> variables,
                                         IEnumerable<Table> tables,
                                         string layoutId,
                                         WasteWaterReportOptions options,
                                         int fließwegAnzahl,
                                         IPrintServiceUI printServiceUi,
                                         bool isMainReport = true)
            : base(variables, tables, layoutId, options, Resources.WasteWaterReportDataModel_Abwasserberechnung,
                   isMainReport: isMainReport)
        {
            ReportBezeichnung = Resources.AbwasserReport_Bezeichnung;

            _progressManager = progressManager;
            _fließwegAnzahl = fließwegAnzahl;
            // The handler lets progress from the print side re-publish this report's progress and
            // pass on a cancellation.
            printServiceUi.PrintProgess += PrintServiceUi_PrintProgess;
        }

        public override void Refresh()
        {
            base.Refresh();

            // The maximum is two steps per flow path. For example, 3 flow paths give a maximum of
            // 6, while 0 flow paths give 0, for which IncrementProgress counts nothing.
            var progressMaximum = _fließwegAnzahl * 2;
            // A cancellation flagged on the previous run's event is honoured before that event is
            // replaced.
            if ((_progressEvent != null) && _progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }

            _progressEvent = new ProgressEvent(Resources.ProgressTitel_Aktualisiere_Bericht, progressMaximum);
            _progressManager.PublishProgress(_progressEvent);
        }

        private void PrintServiceUi_PrintProgess(object sender, ProgressEvent e)
        {
            // The sender's event is ignored; the current event is published instead, or a
            // title-only event when none is running.
            var progressMessage = _progressEvent ?? new ProgressEvent(Resources.ProgressTitel_Aktualisiere_Bericht);
            _progressManager.PublishProgress(progressMessage);

            if (progressMessage.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }
        }

        private void AbortReportAndThrowCanceledException()
        {
            // Clearing the event first keeps later IncrementProgress calls from reporting or
            // throwing again.
            _progressEvent = null;
            AbortReportModelRefresh();
            throw new OperationCanceledByUserException();
        }

        public void IncrementProgress()
        {
            if (_progressEvent == null)
            {
                return;
            }

            // Bei Abbruch Ausnahme werfen.
            if (_progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }

            if (_progressEvent.ProgressMaximum <= 0)
            {
                return;
            }

            try
            {
                _progressEvent.ProgressValue = _progressEvent.ProgressValue + 1;
                _progressEvent.Description = string.Format(Resources.ProgressTitel_Aktualisiere_Bericht_Schritt_x,
                                                           _progressEvent.ProgressValue,
                                                           _progressEvent.ProgressMaximum);

                // With a maximum of 6, the sixth call shows step 6 of 6 and then swaps in the
                // completion event, and that completion event is what gets published.
                if (_progressEvent.ProgressValue >= _progressEvent.ProgressMaximum)
                {
                    _progressEvent = new ProgressEvent(Resources.ProgressTitel_Aktualisiere_Bericht_Fertigstellung);
                }

                _progressManager.PublishProgress(_progressEvent);
                DoEvents();

                // Ist ein Abbruch durch den Benutzer gegeben, wird hier eine Ausnahme geworfen.
            }
            catch (OperationCanceledByUserException)
            {
                AbortReportAndThrowCanceledException();
            }
        }

        /// <summary>
        /// A synchronous Invoke of an empty action at Background priority returns only after the
        /// dispatcher has handled pending work of higher priority, such as rendering and input, so
        /// the progress display can repaint during long report work.
        /// </summary>
        private void DoEvents()
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
        }
    }
}
