/*
 * Backs the layout management dialog: it lists a report's layouts, opens the selected one in the
 * report designer and creates new ones. The report model is passed to the designer unchanged. Only
 * Create reloads AvailableReportLayouts. Because Create replaces the collection instead of
 * changing its items, the setter must raise PropertyChanged so the bound list shows the new
 * collection.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Talrovel.Printing.Contracts;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Printing.UI.ViewModels
{
    /// <summary>
    /// Die Layouts eines Reports: ein gewähltes Layout bearbeiten oder ein neues erstellen.
    /// </summary>
    public class LayoutVerwaltungViewModel : INotifyPropertyChanged
    {
        private readonly IReportDesigner _reportDesigner;
        private ObservableCollection<ReportLayout> _availableReportLayouts = new ObservableCollection<ReportLayout>();
        private readonly object _reportModel;

        public LayoutVerwaltungViewModel(IReportDesigner reportDesigner, object reportModel)
        {
            _reportDesigner = reportDesigner;
            _reportModel = reportModel;
            // Design needs a selected layout, so the command is disabled while none is chosen.
            DesignCommand = new DelegateCommand(Design, () => SelectedReportLayout != null);
            CreateCommand = new DelegateCommand(Create);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<ReportLayout> AvailableReportLayouts
        {
            get => _availableReportLayouts;
            set
            {
                _availableReportLayouts = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AvailableReportLayouts)));
            }
        }

        public ReportLayout SelectedReportLayout { get; set; }

        public ICommand DesignCommand { get; }

        public ICommand CreateCommand { get; }

        public void Design()
        {
            _reportDesigner.DesignReport(_reportModel, SelectedReportLayout);
        }

        /// <summary>Erstellt ein neues Layout (mit den Unter-Reports) und liest die Layouts neu.</summary>
        public void Create()
        {
            // Sub-layouts are created first, then the main layout. Afterwards the list is read
            // again from the designer so the new layout appears.
            _reportDesigner.CreateSubLayouts(_reportModel);
            _reportDesigner.CreateReport(_reportModel);
            AvailableReportLayouts = new ObservableCollection<ReportLayout>(_reportDesigner.GetReportLayouts(_reportModel).ToList());
        }
    }
}
