/*
 * Lets the user drop a single accepted drawing file onto a grid row, which sets that floor's
 * drawing file name, and opens a floor's drawing for editing on double-click. Each loaded data row
 * gets a drag-over handler. That handler records the row under the pointer in _dragRow, which
 * OnDrop later reads, so drag-over must come before the drop. Drags that start from the grid
 * itself are disabled.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.Wizards
{
    /// <summary>
    /// Interaction logic for FloorDrawingsWizardPageControl.xaml
    /// </summary>
    public partial class FloorDrawingsWizardPageControl : UserControl
    {
        /// <summary>
        /// Row last dragged over, set in OnRowDragOver and read in OnDrop; it is not cleared after
        /// a drop.
        /// </summary>
        private Telerik.Windows.Controls.GridView.GridViewRow _dragRow;

        public FloorDrawingsWizardPageControl()
        {
            InitializeComponent();

            SubscribeToDragDropEvents();
        }

        private void SubscribeToDragDropEvents()
        {
            DragDropManager.AddDragInitializeHandler(GridView, OnDragInitializeFromGridView);
            DragDropManager.AddDropHandler(GridView, OnDrop);
        }

        /// <summary>
        /// Returns unhandled unless the payload is exactly one accepted file. Otherwise it writes
        /// the path to the recorded row's floor and makes that floor the only selected and current
        /// item.
        /// </summary>
        private void OnDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])DragDropPayloadManager.GetDataFromObject(e.Data, DataFormats.FileDrop);
            var isOneDwgFile = TryGetSingleDwgFile(files);

            if (isOneDwgFile == null)
            {
                return;
            }

            if (_dragRow != null)
            {
                var floorViewModel = _dragRow.DataContext as FloorViewModel;
                floorViewModel.FilenameDrawing = isOneDwgFile;
                GridView.SelectedItems.Clear();
                GridView.SelectedItems.Add(floorViewModel);
                GridView.CurrentItem = floorViewModel;
            }

            e.Handled = true;
        }

        private void OnDragInitializeFromGridView(object sender, DragInitializeEventArgs e)
        {
            // A None effect stops drags from starting in the grid, so only files dragged in from
            // outside are processed.
            e.AllowedEffects = DragDropEffects.None;
        }

        /// <summary>
        /// Returns the path only when there is exactly one file and
        /// MainFloorViewModel.IsDrawingFileExtensionOk accepts it; two files, or none, give null.
        /// </summary>
        private string? TryGetSingleDwgFile(string[] files)
        {
            if (files == null || files.Length != 1 || !MainFloorViewModel.IsDrawingFileExtensionOk(files.Single()))
            {
                return null;
            }
            return files.Single();
        }

        private void GridView_OnRowLoaded(object sender, Telerik.Windows.Controls.GridView.RowLoadedEventArgs e)
        {
            // Header, new-item and footer rows are skipped, so only data rows become drop targets.
            if (e.Row is Telerik.Windows.Controls.GridView.GridViewHeaderRow || e.Row is Telerik.Windows.Controls.GridView.GridViewNewRow || e.Row is Telerik.Windows.Controls.GridView.GridViewFooterRow)
            {
                return;
            }

            Telerik.Windows.DragDrop.DragDropManager.AddDragOverHandler(e.Row as Telerik.Windows.Controls.GridView.GridViewRow, OnRowDragOver);
        }

        private void OnRowDragOver(object sender, DragEventArgs e)
        {
            // The row is recorded before the payload is checked, so a rejected drag still updates
            // _dragRow.
            _dragRow = sender as Telerik.Windows.Controls.GridView.GridViewRow;

            string[] files = (string[])DragDropPayloadManager.GetDataFromObject(e.Data, DataFormats.FileDrop);
            var isOneDwgFile = TryGetSingleDwgFile(files);

            if (isOneDwgFile == null)
            {
                // A None effect shows the no-drop cursor; an accepted payload keeps the default
                // effects.
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
        }

        private void DrawingColumnOnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Takes the main floor model from the FloorDrawingsWizardPage in DataContext and
            // passes it the grid's currently selected item.
            var mainFloor = (DataContext as FloorDrawingsWizardPage).MainFloorViewModel;
            var selected = GridView.SelectedItem as FloorViewModel;
            mainFloor.EditDrawingAction(selected);
        }
    }
}
