/*
 * Builds the report data model for a waste-water calculation and reports progress while the report
 * refreshes. The constructor adds a flag saying whether the calculation succeeded. Refresh starts
 * a progress event sized from the flow-path count. Each IncrementProgress call advances that
 * event, publishes it and lets the UI redraw. A user cancellation ends the refresh and throws.
 */
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Printing.Contracts.UniversalReportModel;
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    public class WasteWaterReportModel : ReportDataModel
    {
        private readonly ProgressManager _progressManager;
        private readonly int _fließwegAnzahl;
        /// <summary>
        /// Null before the first Refresh and after an abort, which makes IncrementProgress do
        /// nothing.
        /// </summary>
        private ProgressEvent _progressEvent;

        public WasteWaterReportModel(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis, ProgressManager progressManager, IEnumerable<Field> variables, IEnumerable<Table> tables, string layoutId, WasteWaterReportOptions options, int fließwegAnzahl, bool isMainReport = true)
                : base(variables, tables, layoutId, options, isMainReport: isMainReport)
        {
            ReportBezeichnung = "Abwasserberechnung";
            // Lets the layout check the report variable "IsCalculationResultValid" to see whether
            // the calculation succeeded.
            AddVariables(new[] { new Field("IsCalculationResultValid", typeof(bool), abwasserAuslegungsErgebnis.HasBeenComputedSuccessfully) });
            _progressManager = progressManager;
            _fließwegAnzahl = fließwegAnzahl;
        }

        public override void Refresh()
        {
            base.Refresh();

            // Die Anzahl der ProgressSchritte besteht aus
            // 1. der Anzahl der Fließwege
            // 2. der Anzahl der Fließwege innerhalb der Fließwege für die Projektliste

            int progressSchritte = _fließwegAnzahl * 2;

            // A cancellation of the previous refresh's event is caught here, before a new event
            // replaces it.
            if (_progressEvent?.IsCanceled ?? false)
            {
                AbortReportAndThrowCanceledException();
            }

            // For example, 3 flow paths give 6 steps.
            _progressEvent = new ProgressEvent("Aktualisiere Bericht...", progressSchritte);
            _progressManager.PublishProgress(_progressEvent);
        }

        private void AbortReportAndThrowCanceledException()
        {
            // Aborts the refresh first, then clears the event so later increments do nothing, then
            // throws.
            AbortReportModelRefresh();
            _progressEvent = null;
            throw new OperationCanceledByUserException();
        }

        public void IncrementProgress()
        {
            if (_progressEvent == null)
            {
                return;
            }

            if (_progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }

            // With a maximum of 0, for example when there are no flow paths, only the cancellation
            // check runs.
            if (_progressEvent.ProgressMaximum > 0)
            {
                try
                {
                    _progressEvent.ProgressValue++;
                    _progressEvent.Description = string.Format("Aktualisiere Bericht: Schritt {0} / {1}", _progressEvent.ProgressValue, _progressEvent.ProgressMaximum);

                    if (_progressEvent.ProgressValue >= _progressEvent.ProgressMaximum)
                    {
                        // At the last step, for example 6 of 6, a finishing event without a step
                        // count is published instead.
                        _progressEvent = new ProgressEvent("Fertigstellung des Berichts...");
                    }

                    _progressManager.PublishProgress(_progressEvent);
                    DoEvents();
                }
                catch (OperationCanceledByUserException)
                {
                    // A cancellation raised while publishing or pumping the UI goes through the
                    // same abort path.
                    AbortReportAndThrowCanceledException();
                }
            }
        }

        private void DoEvents()
        {
            // Waits for an empty delegate queued at Background priority, so pending rendering runs
            // first.
            System.Windows.Application.Current.Dispatcher.Invoke(
                System.Windows.Threading.DispatcherPriority.Background,
                new Action(delegate { }));        // do nothing lets redraw the UI anyway...
        }
    }
}
