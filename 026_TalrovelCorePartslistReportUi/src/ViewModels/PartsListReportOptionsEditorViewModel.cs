/*
 * View model of the parts-list report options editor. It gives typed access to the options, their
 * report model and their filter, and exposes the BerücksichtigeMedium option. Whenever Model is
 * replaced, the PropertyChanged subscription moves from the old options' report model to the new
 * one. So filter changes re-raised by MaterialPrintService as "FilterViewModel.*" end in
 * FireReportSettingsChanged.
 */
using Talrovel.Common.Partslist.Report.ReportModels;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using System.ComponentModel;

namespace Talrovel.Core.Partslist.Report.Ui.ViewModels
{
    public class PartsListReportOptionsEditorViewModel : ReportOptionenEditorViewModel<PartsListReportOptions>
    {
        public PartsListReportOptionsEditorViewModel(PresetPickerViewModel<PartsListReportOptions> presetPickerViewModel, IUserDataRepository userDataRepository, IPresetsRepository<PartsListReportOptions> partsListReportOptionsRepository)
            : base(partsListReportOptionsRepository, presetPickerViewModel, userDataRepository)
        {
        }

        /// <summary>
        /// Only writes and notifies when the value actually changes.
        /// </summary>
        public bool BerücksichtigeMedium
        {
            get
            {
                return Optionen.BerücksichtigeMedium;
            }
            set
            {
                if (Optionen.BerücksichtigeMedium != value)
                {
                    Optionen.BerücksichtigeMedium = value;

                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The cast throws if Model holds anything other than PartsListReportOptions.
        /// </summary>
        public PartsListReportOptions Optionen => (PartsListReportOptions)Model;
        public PartsListReportModel ReportModel => Optionen?.ReportModel;
        /// <summary>
        /// Unlike ReportModel this has no null check, so it requires Optionen to be set.
        /// </summary>
        public PartsListFilterViewModel FilterViewModel => (PartsListFilterViewModel)Optionen.PartslistFilter;

        /// <summary>
        /// Übergebene Ansicht (IPrintOptionen)
        /// </summary>
        /// <remarks>
        /// wird aufgerufen, wenn der Bericht via Template oder via Dateiöffnen geändert wurde
        /// </remarks>
        public override object Model
        {
            get
            {
                return base.Model;
            }
            set
            {
                // Unsubscribes from the previous report model first, so it no longer triggers
                // settings-changed notifications.
                if (base.Model is PartsListReportOptions options && options.ReportModel != null)
                {
                    options.ReportModel.PropertyChanged -= ViewModel_PropertyChanged;
                }

                base.Model = value;

                // Only options with a report model attached, as set by
                // MaterialPrintService.CreateReportModel, get a subscription.
                if (base.Model is PartsListReportOptions options1 && options1.ReportModel != null)
                {
                    options1.ReportModel.PropertyChanged += ViewModel_PropertyChanged;
                }
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            FireReportSettingsChanged();
        }
    }
}
