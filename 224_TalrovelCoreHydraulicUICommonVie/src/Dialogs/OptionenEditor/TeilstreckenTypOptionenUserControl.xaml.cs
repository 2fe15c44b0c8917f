/*
 * Code-behind for the grid of type-specific Teilstrecken options. It tracks its view model from
 * DataContext and enables the edit button while cells are selected. On a button click or
 * double-click it sends the rows of the selected cells to the view model's settings dialog and
 * marks the editor modified if that dialog is accepted.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für TeilstreckenTypOptionenUserControl.xaml
    /// </summary>
    public partial class TeilstreckenTypOptionenUserControl : UserControl
    {
        public TeilstreckenOptionenEditorViewModel ViewModel { get; set; }

        public TeilstreckenTypOptionenUserControl()
        {
            InitializeComponent();

            DataContextChanged += TeilstreckenTypOptionenUserControl_DataContextChanged;
        }

        private void TeilstreckenTypOptionenUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs eventArgs)
        {
            // The as-cast leaves ViewModel null for any other DataContext type, which the
            // selection handler checks for.
            ViewModel = DataContext as TeilstreckenOptionenEditorViewModel;
        }

        private void RohrartErmittlungsRadGrid_OnSelectionChanged(object sender, SelectionChangeEventArgs eventArgs)
        {
            if (ViewModel != null)
            {
                ViewModel.IsButtonEnabled = RohrartErmittlungsRadGrid.SelectedCells.Any();
            }
        }

        private void EditMarkedEntriesOnClick(object sender, RoutedEventArgs eventArgs)
        {
            // Several selected cells in one row share the same item, so Distinct reduces, for
            // example, five cells spread over two rows to two entries. A row item of another type
            // throws InvalidCastException.
            var selectedEntries = RohrartErmittlungsRadGrid.SelectedCells
                                                           .Select(cell => (ITeilstreckenTypSpezifischeOptionViewModel)cell.Item)
                                                           .Distinct()
                                                           .ToList();
            if (!selectedEntries.Any())
            {
                return;
            }
            if (ViewModel.ShowEinstellungsDialog(selectedEntries))
            {
                // Reads the sender's DataContext. For a double-click the sender is the grid rather
                // than the button.
                var dataContext = (sender as FrameworkElement)?.DataContext as TeilstreckenOptionenEditorViewModel;
                if (dataContext != null)
                {
                    dataContext.IsModified = true;
                }
            }
        }

        private void RohrartErmittlungsRadGrid_OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs eventArgs)
        {
            // A double-click takes the same path as the button, including the check for an empty
            // selection.
            EditMarkedEntriesOnClick(sender, eventArgs);
        }
    }
}
