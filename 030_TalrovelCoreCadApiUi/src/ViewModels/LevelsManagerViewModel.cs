/*
 * Manages the list of levels held in AvailableLevels. The user types a height in centimeters into
 * NewLevelInCm. CreateLevel adds it, re-sorts the list from highest to lowest and selects it,
 * while DeleteLevel removes the selected level and moves the selection to a neighbour. The same
 * rules, a whole number between -9999 and 9999, appear both in the validation indexer and in
 * CanAddLevel, which also refuses a height already in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.CadApi.Ui.ViewModels
{
    public class LevelsManagerViewModel : TalrovelDialogViewModel
    {
        private Levels _availableLevels;

        private Level _selectedLevel;

        private double? _newLevelInCm;

        public LevelsManagerViewModel()
        {
            AvailableLevels = new Levels();
            CreateLevelCommand = new DelegateCommand(CreateLevel, CanAddLevel);
            DeleteLevelCommand = new DelegateCommand(DeleteLevel, () => SelectedLevel != null);
        }

        public Levels AvailableLevels
        {
            get { return _availableLevels; }

            set
            {
                _availableLevels = value;
                OnPropertyChanged("AvailableLevels");
            }
        }

        public Level SelectedLevel
        {
            get { return _selectedLevel; }

            set
            {
                _selectedLevel = value;

                if (value != null)
                {
                    // Shows the selected height in the input, cut to a whole number by the int
                    // cast: 250.7 becomes 250. A null selection leaves the input as it was.
                    NewLevelInCm = (int)value.Height.InCm;
                }

                OnPropertyChanged("SelectedLevel");
            }
        }

        public double? NewLevelInCm
        {
            get { return _newLevelInCm; }

            set
            {
                _newLevelInCm = value;
                OnPropertyChanged("NewLevelInCm");
            }
        }

        public ICommand CreateLevelCommand { get; set; }

        public ICommand DeleteLevelCommand { get; set; }

        private void CreateLevel()
        {
            if (!CanAddLevel() || !NewLevelInCm.HasValue)
            {
                return;
            }

            var newLevel = new Level(Länge.FromCm(NewLevelInCm.Value));
            AvailableLevels.LevelsList.Add(newLevel);

            // The list is cleared and refilled rather than replaced, so whoever holds LevelsList
            // sees the new order: 300 and 0, plus a new 150, becomes 300, 150, 0.
            var sortedLevelList = AvailableLevels.LevelsList.OrderByDescending(t => t.Height).ToList();
            AvailableLevels.LevelsList.Clear();

            foreach (var level in sortedLevelList)
            {
                AvailableLevels.LevelsList.Add(level);
            }

            SelectedLevel = newLevel;
        }

        private void DeleteLevel()
        {
            var index = AvailableLevels.LevelsList.IndexOf(SelectedLevel);
            AvailableLevels.LevelsList.Remove(SelectedLevel);

            // The selection moves to the entry above the removed one: deleting index 1 of 300,
            // 150, 0 selects 300. Deleting index 0 selects the new first entry, or null if the
            // list is now empty. The command can run only while a level is selected.
            if (AvailableLevels.LevelsList.Count > 0 && index - 1 == -1)
            {
                SelectedLevel = AvailableLevels.LevelsList.First();
            }
            else if (index - 1 == -1)
            {
                SelectedLevel = null;
            }
            else
            {
                SelectedLevel = AvailableLevels.LevelsList[index - 1];
            }

            // An empty property name tells bindings that every property may have changed.
            OnPropertyChanged(string.Empty);
        }

        public override string this[string columnName]
        {
            get
            {
                if (columnName == "NewLevelInCm")
                {
                    if (!IsIntegerValue())
                    {
                        return "Es wird ein ganzzahliger Wert erwartet.";
                    }

                    if (NewLevelInCm < -9999 || NewLevelInCm > 9999)
                    {
                        return "Die Höhenlage muss im Bereich zwischen -9999 cm und 9999 cm liegen.";
                    }
                }

                return base[columnName];
            }
        }

        private bool CanAddLevel()
        {
            if (!NewLevelInCm.HasValue)
            {
                return false;
            }

            var newLevel = new Level(Länge.FromCm(NewLevelInCm.Value));

            // Duplicate detection depends on how Level instances compare inside Contains.
            if (AvailableLevels.LevelsList.Contains(newLevel) || !IsIntegerValue())
            {
                return false;
            }

            var upperLimit = newLevel.Height.InCm >= -9999;
            var lowerLimit = newLevel.Height.InCm <= 9999;

            return upperLimit && lowerLimit;
        }

        private bool IsIntegerValue()
        {
            if (!NewLevelInCm.HasValue)
            {
                return false;
            }

            // A whole number leaves a remainder of 0 (or -0) modulo 1, while 12.5 leaves 0.5 and
            // fails.
            return Math.Abs(NewLevelInCm.Value % 1) <= 1e-09;
        }
    }
}
