/*
 * Specialises the generic report options editor for KTS options and turns every property change on
 * the options' report model into a report-settings-changed notification. The Model setter moves
 * that subscription from the previous options' report model to the new one, so only the current
 * model raises notifications.
 */
using System.ComponentModel;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF;
using Talrovel.KTS.Reporting.ReportModels;
using Talrovel.KTS.Reporting.ReportOptions;
using Talrovel.Printing.UI.ViewModels;

namespace Talrovel.Core.KTS.Report.UI.ViewModels;

public class KtsReportOptionsEditorViewModel : ReportOptionenEditorViewModel<KtsReportOptions>
{
    public KtsReportOptionsEditorViewModel(PresetPickerViewModel<KtsReportOptions> presetPickerViewModel,
        IUserDataRepository userDataRepository,
        IPresetsRepository<KtsReportOptions> partsListReportOptionsRepository) : 
        base(partsListReportOptionsRepository, presetPickerViewModel, userDataRepository)
    {

    }

    /// <summary>
    /// A null Model casts to null, which ReportModel handles with "?.", but a Model of any other
    /// type throws InvalidCastException here.
    /// </summary>
    public KtsReportOptions Optionen => (KtsReportOptions)Model!;
    public KtsReportDataModel? ReportModel => Optionen?.ReportModel;

    public override object Model
    {
        get => base.Model;
        set
        {
            // Detaching before replacing is needed; otherwise edits to the old report model would
            // keep firing settings-changed events.
            if(base.Model is KtsReportOptions oldReportOptions)
                oldReportOptions.ReportModel.PropertyChanged -= ViewModel_PropertyChanged;

            base.Model = value;
            if (base.Model is KtsReportOptions newReportOptions)
                newReportOptions.ReportModel.PropertyChanged += ViewModel_PropertyChanged;

        }
    }

    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        FireReportSettingsChanged();
    }
}
