/*
 * Lets the user choose which kind of sub-record to add under one record, and creates it. The
 * constructor builds the choice list once from the library's record information. The OK handler
 * passes the chosen entry to the record's CreateSubRecord and closes the window.
 */
using System.Linq;
using System.Windows;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Editor.UI.Controls
{
    /// <summary>
    /// Interaction logic for RecordSelector.xaml
    /// </summary>
    public partial class RecordSelector : Window
    {
        private readonly Vdi3805Library _vdi3805Library;
        private readonly Vdi3805Record _record;

        public RecordSelector()
        {
            InitializeComponent();
        }

        public RecordSelector(Vdi3805Library vdi3805Library, Vdi3805Record record)
            : this()
        {
            _vdi3805Library = vdi3805Library;
            _record = record;

            // Candidates are child types of this record's Satzart that are defined for sheet 1 or
            // for the record's own sheet, sorted by SatzArt.
            var availableRecords = vdi3805Library.RecordInformation
                .Where(ri => ri.ParentId == record.Satzart && (ri.BlattNummer == 1 || ri.BlattNummer == record.GetBlattNummer()))
                .OrderBy(ri => ri.SatzArt).ToArray();

            // A sheet-1 entry is dropped when the record's own sheet also defines that SatzArt.
            // For example, if sheets 1 and 17 both define a type, a sheet-17 record lists only the
            // sheet-17 entry.
            var defaultRecords = availableRecords.Where(i => i.BlattNummer == 1 && availableRecords.Any(r => r.BlattNummer != 1 && r.BlattNummer == record.GetBlattNummer() && r.SatzArt == i.SatzArt)).ToArray();
            availableRecords = availableRecords.Except(defaultRecords).ToArray();

            selector.ItemsSource = availableRecords;
            selector.DisplayMemberPath = "RecordDescription";
            // Preselects the first entry; an empty list leaves nothing selected.
            selector.SelectedItem = availableRecords.FirstOrDefault();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            var recordInformation = selector.SelectedItem as VdiRecordInformation;
            _record.CreateSubRecord(recordInformation);
            Close();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
