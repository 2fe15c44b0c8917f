/*
 * Base for the templated grid views of the flow-path table, where each subclass supplies its
 * RadGridView and wires the protected handlers. It keeps the grid's selection in step with the
 * enclosing FließwegTabelleControl in both directions. A single flag suppresses selection-change
 * events while either direction is writing. User selection changes are ignored until a dispatcher
 * callback marks the grid as fully loaded after Loaded. After the DataContext changes to a
 * non-null value, the next selection-change event re-syncs from the parent instead of pushing the
 * grid's selection upward.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Ui.Wpf.Services;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle
{
    public abstract class FließwegTabelleTemplateBasisControl : System.Windows.Controls.UserControl
    {
        private bool _ignoreOnSelectionChangedEvent;
        private bool _dataContextHasBeenChanged;
        private bool _isGridCompletelyLoaded;

        /// <summary>
        /// Called on every load and sync, so it must return the same grid instance each time.
        /// </summary>
        protected abstract RadGridView GetGridViewControl();

        private FließwegTabelleControl GetFließwegTabelleControl()
        {
            // Single throws unless exactly one FließwegTabelleControl is among the visual parents.
            return VisualTreeUtils.GetVisualParentsOfType<FließwegTabelleControl>(this).Single();
        }

        protected void FließwegTabelleControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Reset so that selection events raised during loading are ignored until
            // OnAfterOnLoaded runs.
            _isGridCompletelyLoaded = false;
            var grid = GetGridViewControl();
            try
            {
                // Selection-change events raised while styling and enabling sorting are ignored.
                _ignoreOnSelectionChangedEvent = true;

                grid.SetErgebnisStyle();
                grid.CanUserSortColumns = true;
            }
            finally
            {
                _ignoreOnSelectionChangedEvent = false;
            }


            // The grid is re-synced from the parent only when it already has a selected item.
            if (grid.SelectedItem != null)
            {
                UpdateSelectionOfView();
            }

            // ContextIdle runs after the pending higher-priority dispatcher work, so the grid
            // counts as loaded only after that.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(OnAfterOnLoaded));
        }

        private void OnAfterOnLoaded()
        {
            _isGridCompletelyLoaded = true;
            // Clears a DataContext change that happened before loading finished, so it does not
            // trigger the re-sync path later.
            _dataContextHasBeenChanged = false;
        }

        internal void UpdateSelectionOfView()
        {
            if (_ignoreOnSelectionChangedEvent)
            {
                return;
            }

            if (DataContext == null)
            {
                return;
            }

            var grid = GetGridViewControl();

            var ignoreCache = _ignoreOnSelectionChangedEvent;
            try
            {
                _ignoreOnSelectionChangedEvent = true;

                // Refreshes the ItemsSource so the grid holds the same view models the parent
                // matches against before the selection is applied.
                BindingOperations.GetBindingExpression(grid, DataControl.ItemsSourceProperty)?.UpdateTarget();
                // Materialized before Clear so the parent's lazy query is evaluated only once.
                var selectedFließwegeViewModels = GetFließwegTabelleControl().SelectedFließwegViewModels.ToArray();
                // The Clear and Add calls raise selection-change events, which the flag set above
                // turns into no-ops.
                grid.SelectedItems.Clear();
                foreach (var teilstreckenFolgeViewModel in selectedFließwegeViewModels)
                {
                    grid.SelectedItems.Add(teilstreckenFolgeViewModel);
                }

                if (grid.SelectedItem != null)
                {
                    var index = grid.Items.IndexOf(grid.SelectedItem);
                    grid.BringIndexIntoView(index);
                    grid.ScrollIntoView(grid.SelectedItem);
                    grid.UpdateLayout();
                }
            }
            finally
            {
                _ignoreOnSelectionChangedEvent = ignoreCache;
            }
        }

        protected void FließwegTabelleControl_OnSelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            if (_ignoreOnSelectionChangedEvent)
            {
                return;
            }

            if (!_isGridCompletelyLoaded)
            {
                return;
            }

            // Consumes the flag and re-syncs the selection from the parent instead of sending the
            // grid's current selection up.
            if (_dataContextHasBeenChanged)
            {
                _dataContextHasBeenChanged = false;
                UpdateSelectionOfView();
                return;
            }

            if (DataContext == null)
            {
                return;
            }

            var grid = GetGridViewControl();

            var ignoreCache = _ignoreOnSelectionChangedEvent;
            try
            {
                _ignoreOnSelectionChangedEvent = true;
                var selectedFließwegeViewModels = grid.SelectedItems.OfType<TeilstreckenFolgeViewModel>().ToArray();
                var fließwegTabelleControl = GetFließwegTabelleControl();
                // The parent turns this into SelectedFließwege, whose callback reaches
                // UpdateSelectionOfView here, which returns at once because the flag is set.
                fließwegTabelleControl.SelectedFließwegViewModels = selectedFließwegeViewModels;
                if (e.AddedItems.Any())
                {
                    grid.ScrollIntoView(e.AddedItems[0]);
                }
            }
            finally
            {
                _ignoreOnSelectionChangedEvent = ignoreCache;
            }
        }

        protected void FließwegTabelleControl_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A change to null clears the flag, so no re-sync is done for an empty data context.
            _dataContextHasBeenChanged = e.NewValue != null;
        }
    }
}
