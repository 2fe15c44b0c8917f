/*
 * Lists the preset files a repository can load, lets the user pick one and saves the current
 * settings under a new name. LoadPresets rebuilds the list from the repository's default file and
 * three folders. Choosing an entry through SelectedPresetData loads its file and raises
 * PropertyChanged and PresetChanged. SaveAs writes into the user folder, rebuilds the list and
 * selects the new entry.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Common.WPF
{
    /// <summary>
    /// Auswahl der Voreinstellungen eines <see cref="IPresetsRepository{TPreset}"/>: der Default des
    /// Repositorys und die Presets der Vorlagen, der Installation und des Benutzers (in dieser
    /// Reihenfolge; gleiche Namen überdecken die vorigen). Die Auswahl lädt das Preset in das Repository; Speichern unter fragt den Namen
    /// ab und legt das Preset im Benutzerordner ab.
    /// </summary>
    public class PresetPickerViewModel<TPreset> : INotifyPropertyChanged
    {
        private readonly string _applicationConfigDirectory;
        private readonly string _userConfigDirectory;
        private readonly string _defaultOptionsDirectory;
        private readonly IPresetsRepository<TPreset> _repository;
        private readonly IInputBoxDialog _inputBox;
        private PresetData _selectedPresetData;

        public PresetPickerViewModel(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory,
            IPresetsRepository<TPreset> repository, IInputBoxDialog inputBox)
        {
            _applicationConfigDirectory = applicationConfigDirectory;
            _userConfigDirectory = userConfigDirectory;
            _defaultOptionsDirectory = defaultOptionsDirectory;
            _repository = repository;
            _inputBox = inputBox;
            // Save is enabled only while the repository reports itself editable; Save as needs a
            // user folder to write into.
            SaveCommand = new DelegateCommand(() => _repository.SaveChanges(), () => _repository.IsEditable);
            SaveAsCommand = new DelegateCommand(SaveAs, () => !string.IsNullOrEmpty(_userConfigDirectory));
            LoadPresets();
            // The field is set rather than the property, so the constructor neither reloads the
            // repository nor raises events; it stays null if the current file is not listed.
            _selectedPresetData = FindPreset(_repository.FileName);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Ein anderes Preset wurde gewählt und in das Repository geladen.</summary>
        public event EventHandler PresetChanged;

        public ObservableCollection<PresetData> Presets { get; } = new ObservableCollection<PresetData>();

        public PresetData SelectedPresetData
        {
            get => _selectedPresetData;
            set
            {
                // PresetData does not override Equals, so this compares references: after a
                // reload, an entry for the same file counts as new and is loaded again.
                if (Equals(_selectedPresetData, value))
                    return;

                _selectedPresetData = value;
                // Null clears the selection without loading but still notifies. The repository is
                // loaded before the events, so handlers see the new settings.
                if (value != null)
                    _repository.Load(value.FileName);
                OnPropertyChanged();
                PresetChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ICommand SaveCommand { get; }

        public ICommand SaveAsCommand { get; }

        /// <summary>Wählt das Preset der Datei; unbekannte Dateien werden ignoriert.</summary>
        public void SelectPreset(string fileName)
        {
            var preset = FindPreset(fileName);
            if (preset != null)
                SelectedPresetData = preset;
        }

        private PresetData FindPreset(string fileName)
        {
            // Matches the full path ignoring case and returns null when no entry has that file.
            return Presets.FirstOrDefault(p => string.Equals(p.FileName, fileName, StringComparison.OrdinalIgnoreCase));
        }

        private void SaveAs()
        {
            var name = _inputBox.GetFileName("Voreinstellung speichern unter", defaultText: _selectedPresetData?.Name ?? string.Empty);
            // A null or empty name stops here without saving.
            if (string.IsNullOrEmpty(name))
                return;

            // The user folder is read last in LoadPresets, so the saved file is the entry found
            // afterwards even if another folder holds the same name.
            var fileName = Path.Combine(_userConfigDirectory, name + _repository.Extension);
            _repository.SaveChangesAs(fileName);
            LoadPresets();
            SelectedPresetData = FindPreset(fileName);
        }

        private void LoadPresets()
        {
            // Sources are taken in order: the default file, then the default options, application
            // and user folders. Grouping by name ignoring case keeps the last entry. So "Standard"
            // in the user folder hides "standard" from the application folder, and even the
            // default. Missing or null folders are skipped.
            var presets = new[] { new PresetData(_repository.DefaultFilename, false) }
                .Concat(new[] { _defaultOptionsDirectory, _applicationConfigDirectory, _userConfigDirectory }
                    .Where(Directory.Exists)
                    .SelectMany(directory => Directory.GetFiles(directory, "*" + _repository.Extension))
                    .Select(file => new PresetData(file, _repository.IsEditablePath(file))))
                .GroupBy(p => p.Name, StringComparer.OrdinalIgnoreCase)
                .Select(g => g.Last())
                .OrderBy(p => p.Name, StringComparer.OrdinalIgnoreCase);

            Presets.Clear();
            foreach (var preset in presets)
                Presets.Add(preset);
            OnPropertyChanged(nameof(Presets));
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Ein Preset in der Auswahl: seine Datei und ihr Name ohne Endung.
    /// </summary>
    public class PresetData
    {
        public PresetData(string fileName, bool isEditable)
        {
            FileName = fileName;
            IsEditable = isEditable;
        }

        public string FileName { get; }

        /// <summary>
        /// Serves as the display text through ToString and as the grouping key in LoadPresets.
        /// </summary>
        public string Name => System.IO.Path.GetFileNameWithoutExtension(FileName);

        public bool IsEditable { get; }

        // The folder and name under the other picker version's names (069's CadPerformanceToolsDialogViewModel).
        public string Path => System.IO.Path.GetDirectoryName(FileName);

        public string FilenameWithoutExtension => Name;

        public override string ToString() => Name;
    }
}
