/*
 * Manages the building list of one room book for a Telerik grid: adding a building with default
 * floors, duplicating, deleting and keeping the selection sensible afterwards. Every change is
 * made on the Raumbuch model first, and the AvailableGebäude collection is kept in the same Id
 * order as the model's buildings. Changes come in two ways, through the three commands and through
 * the grid's own add, edit and delete events, which the view forwards to the public methods at the
 * end. Each completed change raises RaumbuchEdited. The grid insert path also depends on
 * AddingNewDataItem running before RowEditEnded, because both use the building most recently
 * created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Raumbuch.UI.Views;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab
{
    public class GebäudeCtrlViewModel : INotifyPropertyChanged
    {
        public event RaumbuchEditedHandler RaumbuchEdited;

        /// <summary>
        /// Set while building change notifications are handled, so a notification raised during
        /// that handling is ignored instead of re-entering.
        /// </summary>
        private bool _isRecursiveCall;
        /// <summary>
        /// Grid position of the first row being deleted, stored by Deleting and read by Deleted; -1
        /// until the first delete.
        /// </summary>
        private int _indexOfItemToDelete = -1;
        /// <summary>
        /// The view model most recently created by AddNewGebäude; RowEditEnded uses it to undo a
        /// cancelled grid insert.
        /// </summary>
        private GebäudeViewModel _neuesGebäudeViewModel;
        private Modell.GebäudeStruktur.Raumbuch Raumbuch { get; }
        public ObservableCollection<GebäudeViewModel> AvailableGebäude { get; }
        public DelegateCommand AddGebäudeCommand { get; set; }
        public DelegateCommand DuplicateGebäudeCommand { get; set; }
        public DelegateCommand DeleteSelectedGebäudeCommand { get; set; }

        /// <summary>
        /// Starts as an empty array rather than null, so Count, Any and FirstOrDefault work before
        /// the grid sets a selection.
        /// </summary>
        private IEnumerable<GebäudeViewModel> _selectedGebäude = Array.Empty<GebäudeViewModel>();
        public IEnumerable<GebäudeViewModel> SelectedGebäude
        {
            get => _selectedGebäude;
            set
            {
                // Equals compares references here, so assigning a new array always counts as a
                // change and refreshes the commands.
                if (Equals(value, _selectedGebäude)) return;
                _selectedGebäude = value;
                OnPropertyChanged();
                RefreshCommands();
            }
        }

        public GebäudeCtrlViewModel(Modell.GebäudeStruktur.Raumbuch raumbuch)
        {
            Raumbuch = raumbuch;
            // Sorting by Id at construction is what lets AddNewGebäude later find the insert
            // position from the model's sorted building list.
            var raumanforderungViewModels = raumbuch.Gebäude
                .OrderBy(gb => gb.Id)
                .Select(gb =>
                {
                    var raumanforderungViewModel = new GebäudeViewModel(raumbuch, gb, OnGebäudeViewModelPropertyChanged);
                    return raumanforderungViewModel;
                }).ToArray();

            AvailableGebäude = new ObservableCollection<GebäudeViewModel>(raumanforderungViewModels);

            // The add command always inserts into AvailableGebäude itself; the grid's add path
            // passes false instead, because the grid inserts the new row.
            AddGebäudeCommand = new DelegateCommand(_ => OnAddGebäude(true));
            DuplicateGebäudeCommand = new DelegateCommand(OnDuplicateGebäude, CanDuplicateGebäude);
            DeleteSelectedGebäudeCommand = new DelegateCommand(OnDeleteGebäude, CanDeleteGebäude);
        }

        private void OnGebäudeViewModelPropertyChanged(GebäudeViewModel room, string propertyName)
        {
            if (_isRecursiveCall) return;
            try
            {
                // Reassigning the selection as a new array is always treated as a change (see the
                // setter), which notifies the grid and refreshes the commands.
                _isRecursiveCall = true;

                // to apply any changes to datagrid
                SelectedGebäude = SelectedGebäude.ToArray();
                RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
            }
            finally
            {
                _isRecursiveCall = false;
            }
        }

        private void OnAddGebäude(bool addToCollection)
        {
            var selectedGebäudeModel = SelectedGebäude.FirstOrDefault();
            // With nothing selected the starting number is 1; the new number comes from the model,
            // based on the selected building's Id.
            var lastGebäudeId = selectedGebäudeModel?.Gebäude.Id ?? 1;
            var newGebäudeId = Raumbuch.ErzeugeNeueGebäudeNummer(lastGebäudeId);
            var neuesGebäude = Raumbuch.ErstelleGebäude(newGebäudeId, $"Gebäude {newGebäudeId}");
            neuesGebäude.ErstelleDefaultGeschosse();
            AddNewGebäude(neuesGebäude, addToCollection);
        }

        /// <summary>
        /// The command can only run with exactly one building selected, so FirstOrDefault is that
        /// building; the null check covers a direct call with no selection.
        /// </summary>
        private void OnDuplicateGebäude(object obj)
        {
            var selectedGebäude = SelectedGebäude.FirstOrDefault();
            if (selectedGebäude == null) return;
            var lastGebäudeId = selectedGebäude.Gebäude.Id;
            var newGebäudeId = Raumbuch.ErzeugeNeueGebäudeNummer(lastGebäudeId);
            var duplicatedGebäude = Raumbuch.ErzeugeGebäudeKopie(selectedGebäude.Gebäude, newGebäudeId);
            AddNewGebäude(duplicatedGebäude, true);
        }

        /// <summary>
        /// Creates the view model, remembers it for a possible grid cancel, selects it and raises
        /// RaumbuchEdited.
        /// </summary>
        private void AddNewGebäude(Modell.GebäudeStruktur.Gebäude neuesGebäude, bool addToCollection)
        {
            var newGebäudeViewModel = new GebäudeViewModel(Raumbuch, neuesGebäude, OnGebäudeViewModelPropertyChanged);
            _neuesGebäudeViewModel = newGebäudeViewModel;

            if (addToCollection)
            {
                // Example: model Ids 1, 2 and 5 with the new building given 3 sort as 1, 2, 3, 5,
                // so it is inserted at index 2, keeping the view list in Id order.
                var availableGebäude = Raumbuch.Gebäude.OrderBy(g => g.Id).ToList();
                var newGebäudeIndex = availableGebäude.IndexOf(neuesGebäude);
                AvailableGebäude.Insert(newGebäudeIndex, newGebäudeViewModel);
            }

            SelectedGebäude = new[] { newGebäudeViewModel };
            RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
        }

        private bool CanDuplicateGebäude(object obj)
        {
            return SelectedGebäude.Count() == 1;
        }

        /// <summary>
        /// Removes the buildings from the model and from AvailableGebäude together, after a Yes in
        /// the dialog; No is the default button.
        /// </summary>
        private void OnDeleteGebäude(object obj)
        {
            var allItemsToDelete = SelectedGebäude.ToArray();
            if (!allItemsToDelete.Any()) return;

            var result = MessageBox.Show($"{allItemsToDelete.Length} selektierte(s) Gebäude löschen?", "Gebäude löschen", 
                MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No);

            if (result != MessageBoxResult.Yes) return;

            // Finds the first row after the first selected one that is not itself being deleted.
            // Example: rows A, B, C, D with B and C selected gives D.
            var firstItemAfterDeletedItems = AvailableGebäude
                .SkipWhile(vm => !allItemsToDelete.Contains(vm))
                .Skip(1)
                .FirstOrDefault(vm => !allItemsToDelete.Contains(vm));

            foreach (var itemToDel in allItemsToDelete)
            {
                var gebäude = itemToDel.Gebäude;
                Raumbuch.EntferneGebäude(gebäude.Id);
                AvailableGebäude.Remove(itemToDel);
            }

            // When nothing follows the deleted rows, such as when only the last row D is deleted,
            // the new last row is selected; an emptied list leaves an empty selection.
            firstItemAfterDeletedItems ??= AvailableGebäude.LastOrDefault();
            SelectedGebäude = firstItemAfterDeletedItems == null ? Array.Empty<GebäudeViewModel>() : new[] { firstItemAfterDeletedItems };
            RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
        }

        private bool CanDeleteGebäude(object obj)
        {
            return SelectedGebäude.Any();
        }

        private void RefreshCommands()
        {
            DeleteSelectedGebäudeCommand?.InvalidateCanExecute();
            DuplicateGebäudeCommand?.InvalidateCanExecute();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Called when the grid starts a new row: the building is created in the model with default
        /// floors but not added to AvailableGebäude, and its view model is handed to the grid as
        /// the new row.
        /// </summary>
        public void AddingNewDataItem(GridViewAddingNewEventArgs e)
        {
            OnAddGebäude(false);
            e.NewObject = _neuesGebäudeViewModel;
        }

        /// <summary>
        /// Only inserts are handled. A cancelled insert removes the building already created by
        /// AddingNewDataItem, and a finished insert refreshes the selection binding and the
        /// commands.
        /// </summary>
        public void RowEditEnded(GridViewRowEditEndedEventArgs args)
        {
            // Durch Abbrechen der Transaktion entfernen wir das Neue Raumbuchelement 

            if (args.EditAction == GridViewEditAction.Cancel)
            {
                if (args.EditOperationType == GridViewEditOperationType.Insert && _neuesGebäudeViewModel != null)
                {
                    Raumbuch.EntferneGebäude(_neuesGebäudeViewModel.GebäudeId);
                }
                return;
            }

            if (args.EditOperationType != GridViewEditOperationType.Insert) return;
            

            OnPropertyChanged(nameof(SelectedGebäude));
            RefreshCommands();
            RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
        }

        /// <summary>
        /// Runs before the grid removes rows; setting Cancel keeps them. The position of the first
        /// row is saved here because Deleted runs after the rows are gone.
        /// </summary>
        public void Deleting(GridViewDeletingEventArgs args)
        {
            var allItemsToDelete = args.Items.Cast<GebäudeViewModel>().ToArray();
            var firstItem = allItemsToDelete.FirstOrDefault();
            if (firstItem == null) return;

            _indexOfItemToDelete = AvailableGebäude.IndexOf(firstItem);

            var result = MessageBox.Show($"{allItemsToDelete.Length} selektierte(s) Gebäude löschen?", "Gebäude löschen", 
                MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No);

            if (result != MessageBoxResult.Yes) args.Cancel = true;
        }

        /// <summary>
        /// Only the model is updated in this method; AvailableGebäude is not changed here. The row
        /// at the saved position is then selected.
        /// </summary>
        public void Deleted(GridViewDeletedEventArgs args)
        {
             var allItemsToDelete = args.Items.Cast<GebäudeViewModel>().ToArray();
            var firstItem = allItemsToDelete.FirstOrDefault();
            if (firstItem == null) return;

            foreach (var itemToDel in allItemsToDelete)
            {
                var gebäude = itemToDel.Gebäude;
                Raumbuch.EntferneGebäude(gebäude.Id);
            }

            // Example: four rows and the last one (index 3) deleted leave a count of 3, so the
            // index is clamped to 2; an empty list gives -1 and no selection.
            var selectedIndex = _indexOfItemToDelete;
            if (selectedIndex >= AvailableGebäude.Count)
            {
                selectedIndex = AvailableGebäude.Count - 1;
            }

            if (selectedIndex >= 0) SelectedGebäude = new[] {AvailableGebäude[selectedIndex]};
            else SelectedGebäude = Array.Empty<GebäudeViewModel>();
            RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
        }
    }

   
}
