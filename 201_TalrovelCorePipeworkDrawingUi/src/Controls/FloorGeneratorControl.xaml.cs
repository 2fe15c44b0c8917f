/*
 * Code-behind for a floor grid that blocks edits of empty measurement cells and adds or removes a
 * ground-level ("Erdreich") row and a roof ("Dach") row through a toggle button. All handlers work
 * on the Floors collection of the MainFloorViewModel found in DataContext, and they return early
 * when that context or collection is missing. On check, the ground row goes to the end and the
 * roof row to index 0. On uncheck, the same two rows are taken off those ends again.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls
{
    public partial class FloorGeneratorControl
    {
        public FloorGeneratorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancels editing of the "GeschossHöhe", "Deckenstärke" or "Fußbodenaufbau" column when
        /// the row item is not a FloorViewModel or its matching value is null, so a cell left empty
        /// stays read-only; all other columns stay editable.
        /// </summary>
        private void GridViewDataControl_OnBeginningEdit(object sender, Telerik.Windows.Controls.GridViewBeginningEditRoutedEventArgs e)
        {
            var viewModel = ((Telerik.Windows.Controls.RadRowItem)e.Row).Item as FloorViewModel;

            if (e.Cell.DataColumn.Name == "GeschossHöhe")
            {
                // The pattern is true both for a null viewModel and for a null property, so either
                // case cancels the edit.
                if (viewModel is not { GeschossHöhe: not null })
                {
                    e.Cancel = true;
                }
            }

            if (e.Cell.DataColumn.Name == "Deckenstärke")
            {
                if (viewModel is not { Deckenstärke: not null })
                {
                    e.Cancel = true;
                }
            }

            if (e.Cell.DataColumn.Name == "Fußbodenaufbau")
            {
                if (viewModel is not { Fußbodenaufbau: not null })
                {
                    e.Cancel = true;
                }
            }
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            if (DataContext is not MainFloorViewModel mainFloorViewModel)
            {
                return;
            }

            if (mainFloorViewModel.Floors == null)
            {
                return;
            }

            // If either special row already exists, nothing is added, so checking twice never
            // creates duplicates.
            var existErdreich = mainFloorViewModel.Floors.Any(fl => fl.Bezeichnung == "Erdreich");

            if (existErdreich)
            {
                return;
            }

            var existDach = mainFloorViewModel.Floors.Any(fl => fl.Bezeichnung == "Dach");

            if (existDach)
            {
                return;
            }

            // The position is the index of the last item plus one, which is the end of the list;
            // with four floors that is 4. In schema mode the height and floor build-up are null,
            // so the edit guard above keeps those cells locked.
            AddFloorViewModel( mainFloorViewModel.Floors, mainFloorViewModel.Floors.IndexOf(mainFloorViewModel.Floors.Last()) + 1, "Erdreich",
                deckenstärke: mainFloorViewModel.DeckenStärke, Geschosshöhe: mainFloorViewModel.IsSchema ? null : 2, fußbodenaufbau: mainFloorViewModel.IsSchema ? null : 0,
                etagenNr: mainFloorViewModel.UntersteEtagenNummer - 1);
            // The roof gets the number one above the top floor and always has a floor build-up of
            // 0. In schema mode its slab thickness and height are null.
            AddFloorViewModel( mainFloorViewModel.Floors, 0, "Dach", deckenstärke: mainFloorViewModel.IsSchema ? null : mainFloorViewModel.DeckenStärke,  Geschosshöhe:mainFloorViewModel.IsSchema ? null : 3, fußbodenaufbau: 0, etagenNr: mainFloorViewModel.ObersteEtagenNummer + 1);
        }     
        
        /// <summary>
        /// Builds a new floor from the given values and inserts it at position, which must lie
        /// between 0 and the collection's Count.
        /// </summary>
        private void AddFloorViewModel(
            System.Collections.ObjectModel.ObservableCollection<FloorViewModel> floorViewModels, int position, string bezeichnung, double? deckenstärke, double? Geschosshöhe, double? fußbodenaufbau, int etagenNr)
        {
            FloorViewModel floorViewModel = new FloorViewModel()
            {
                Bezeichnung = bezeichnung,
                Deckenstärke = deckenstärke,
                GeschossHöhe = Geschosshöhe,
                Fußbodenaufbau = fußbodenaufbau,
                EtagenNr = etagenNr
            };
            floorViewModels.Insert(position, floorViewModel);
        }

        private void ToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (DataContext is not MainFloorViewModel mainFloorViewModel)
            {
                return;
            }

            // The empty check comes first because Last() needs at least one item.
            if (mainFloorViewModel.Floors == null || mainFloorViewModel.Floors.Count == 0)
            {
                return;
            }

            // Removes the last entry if it is the ground level and then index 0 if it is the roof.
            // Removing the end first keeps index 0 valid.
            var index = mainFloorViewModel.Floors.IndexOf(mainFloorViewModel.Floors.Last());
            if (mainFloorViewModel.Floors[index].Bezeichnung == "Erdreich")
                mainFloorViewModel.Floors.RemoveAt(index);
            // The Count check covers a list whose only entry was the ground row and has just been
            // removed.
            if (mainFloorViewModel.Floors.Count > 0 && mainFloorViewModel.Floors[0].Bezeichnung == "Dach")
                mainFloorViewModel.Floors.RemoveAt(0);
        }
    }
}
