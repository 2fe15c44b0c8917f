using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF;
using Talrovel.Printing.Contracts;

namespace Talrovel.Printing.UI.ViewModels
{
    /// <summary>
    /// Bearbeitet Report-Optionen, deren Druck-Variablen als Presets gespeichert werden: das zuletzt
    /// gewählte Preset (unter dem Namen des Optionen-Typs in den Benutzerdaten) gilt für neue
    /// Optionen; die Auswahl eines anderen Presets übernimmt dessen Variablen und aktualisiert die
    /// Vorschau. Gespeichert werden immer die bearbeiteten Optionen.
    /// </summary>
    public class ReportOptionenEditorViewModel<TOptionen> : ReportOptionenEditorViewModel where TOptionen : ReportOptionen
    {
        private readonly IPresetsRepository<TOptionen> _repository;
        private readonly IUserDataRepository _userDataRepository;

        public ReportOptionenEditorViewModel(IPresetsRepository<TOptionen> repository, PresetPickerViewModel<TOptionen> presetPickerViewModel,
            IUserDataRepository userDataRepository)
        {
            _repository = repository;
            _userDataRepository = userDataRepository;
            PresetPickerViewModel = presetPickerViewModel;
            PresetPickerViewModel.PresetChanged += (s, e) => OnPresetChanged();
        }

        public PresetPickerViewModel<TOptionen> PresetPickerViewModel { get; }

        public override object Model
        {
            get => base.Model;
            set
            {
                base.Model = value;
                if (value is TOptionen)
                {
                    var selected = _userDataRepository.GetObject<SelectedReportOptions>(typeof(TOptionen).Name, false);
                    if (selected != null)
                        PresetPickerViewModel.SelectPreset(selected.Filename);
                    ApplyPreset();
                }
            }
        }

        private void OnPresetChanged()
        {
            if (!(Model is TOptionen))
                return;

            ApplyPreset();
            _userDataRepository.SetObject(new SelectedReportOptions { Filename = _repository.FileName }, typeof(TOptionen).Name);
            _userDataRepository.SaveRepository();
            OnPropertyChanged(nameof(Model));
            FireReportSettingsChanged();
        }

        private void ApplyPreset()
        {
            var optionen = (TOptionen)Model;
            optionen.Variables = _repository.Preset.Variables;
            _repository.Preset = optionen;
        }
    }

    /// <summary>
    /// Das zuletzt gewählte Preset von Report-Optionen (in den Benutzerdaten).
    /// </summary>
    public class SelectedReportOptions
    {
        public string Filename { get; set; }
    }
}
