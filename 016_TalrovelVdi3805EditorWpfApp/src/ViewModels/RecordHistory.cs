using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Editor.WpfApp.ViewModels
{
    /// <summary>
    /// The record the editor shows: the property grid edits it, the condition is evaluated on it and
    /// a double-clicked search result selects it.
    /// </summary>
    public class RecordHistory : INotifyPropertyChanged
    {
        private Vdi3805Record _selectedRecord;

        public Vdi3805Record SelectedRecord
        {
            get => _selectedRecord;
            set
            {
                _selectedRecord = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRecord)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
