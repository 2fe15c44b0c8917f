/*
 * Prepares a level picker: each available level is wrapped with a flag telling whether usedLevels
 * contains it, and the level passed as selected is preselected by height.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.CadApi.Ui.ViewModels
{
    public class LevelsSelectionViewModel : TalrovelDialogViewModel
    {
        private readonly ObservableCollection<UsedLevelViewModel> _availableLevels;

        private UsedLevelViewModel _selectedLevel;

        public LevelsSelectionViewModel(Levels availableLevels, Level[] usedLevels, Level selectedLevel)
        {
            _availableLevels = new ObservableCollection<UsedLevelViewModel>(
                availableLevels.LevelsList.Select(l => new UsedLevelViewModel(l, usedLevels.Contains(l))));
            // SingleOrDefault yields null when no height matches and throws when several do.
            // selectedLevel must not be null.
            _selectedLevel = _availableLevels.SingleOrDefault(l => l.Level.Height == selectedLevel.Height);
        }

        public ObservableCollection<UsedLevelViewModel> AvailableLevels => _availableLevels;

        public UsedLevelViewModel SelectedLevel
        {
            get { return _selectedLevel; }

            set
            {
                _selectedLevel = value;
                OnPropertyChanged("SelectedLevel");
            }
        }
    }
}
