/*
 * Keeps the editor state the WPF view binds to, and each setter raises PropertyChanged. Loading
 * empties and refills the library, clears the modified flag and selects the first record; Modified
 * marks edits, and CheckForModifications offers to save them. Loading errors and search results
 * both end up in Messages, which is replaced by a new collection each time instead of being
 * changed in place.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.VDI3805;

namespace Talrovel.Vdi3805.Editor.WpfApp.ViewModels
{
    /// <summary>
    /// The editor's state: the loaded catalogue, the selected record, the file name with its
    /// modified flag, and the messages (search results and errors) shown in the Search tab.
    /// </summary>
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        private string _filename;
        private bool _isModified;
        private ObservableCollection<Vdi3805Message> _messages = new ObservableCollection<Vdi3805Message>();

        public MainWindowViewModel()
        {
            Vdi3805Library = new Vdi3805Library();
            // Attached once in the constructor, so errors from every later Load are appended to
            // the current messages instead of clearing them.
            Vdi3805Library.LoadingError += (s, e) => AddMessage(new Vdi3805Message(e.Message, e.Vdi3805Record), false);
            // Any change inside RecordHistory is raised again as a change of the RecordHistory
            // property, so bindings to it refresh.
            RecordHistory.PropertyChanged += (s, e) => OnPropertyChanged(nameof(RecordHistory));
            FindRecordCommand = new DelegateCommand<string>(FindRecord);
        }

        public Vdi3805Library Vdi3805Library { get; }

        public RecordHistory RecordHistory { get; } = new RecordHistory();

        public string Filename
        {
            get => _filename;
            private set { _filename = value; OnPropertyChanged(nameof(Filename)); }
        }

        public bool IsModified
        {
            get => _isModified;
            private set { _isModified = value; OnPropertyChanged(nameof(IsModified)); }
        }

        public ObservableCollection<Vdi3805Message> Messages
        {
            get => _messages;
            private set { _messages = value; OnPropertyChanged(nameof(Messages)); }
        }

        /// <summary>
        /// Lists every record whose text (its line in the file) contains the search string.
        /// </summary>
        public ICommand FindRecordCommand { get; }

        public void LoadFromFile(string filename)
        {
            // Empties the library before the new file is read.
            Vdi3805Library.Clear();
            Vdi3805Library.Load(filename);
            Filename = filename;
            IsModified = false;
            // Null when the file yields no records.
            RecordHistory.SelectedRecord = Vdi3805Library.Records.FirstOrDefault();
        }

        public void AddMessage(Vdi3805Message message, bool clearMessages)
        {
            // A new collection is built and assigned through the setter so that a Messages change
            // is raised. For example, with two earlier errors, adding one more gives three
            // messages without clearMessages and one with it.
            var messages = clearMessages ? new ObservableCollection<Vdi3805Message>() : new ObservableCollection<Vdi3805Message>(Messages);
            messages.Add(message);
            Messages = messages;
        }

        public void Modified()
        {
            IsModified = true;
        }

        /// <summary>
        /// Asks whether unsaved changes are to be saved; false when the user cancels.
        /// </summary>
        public bool CheckForModifications()
        {
            // With no changes or no known file name there is nothing to save, so the caller may go
            // on.
            if (!IsModified || string.IsNullOrEmpty(Filename))
                return true;

            switch (MessageBox.Show($"Änderungen an '{Filename}' speichern?", "VDI 3805 Editor", MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
            {
                case MessageBoxResult.Yes:
                    Vdi3805Library.SaveToFile(Filename);
                    IsModified = false;
                    return true;
                case MessageBoxResult.No:
                    return true;
                // Reached for Cancel, and also when the box is closed.
                default:
                    return false;
            }
        }

        private void FindRecord(string searchString)
        {
            // A null or empty search string matches no record, so the list ends up empty. Matching
            // ignores case and runs over the whole flattened record list.
            Messages = new ObservableCollection<Vdi3805Message>(
                Vdi3805Library.GetFlattenRecords()
                    .Where(r => !string.IsNullOrEmpty(searchString) && r.GetDataString().IndexOf(searchString, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(r => new Vdi3805Message(r.GetRecordPath() + ": " + r.DisplayName, r)));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
