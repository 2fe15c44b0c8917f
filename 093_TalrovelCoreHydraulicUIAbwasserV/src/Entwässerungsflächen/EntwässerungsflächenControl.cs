/*
 * Makes a RadGridView's selected rows match a given set of areas. It picks the view models whose
 * Entwässerungsfläche is in the set and replaces the grid's selection with them. A static flag
 * makes calls that arrive while the selection is being rewritten return at once. An early return
 * skips the work when the grid already shows exactly that set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen
{
    public class EntwässerungsflächenControl
    {
        private readonly RadGridView _radGridView;

        public EntwässerungsflächenControl(RadGridView radGridView)
        {
            _radGridView = radGridView;
        }

        /// <summary>
        /// Static, so it is shared across instances: while one instance rewrites its grid, calls on
        /// every instance return immediately.
        /// </summary>
        private static bool _isNestedUpdateSelectionCall;

        public void UpdateSelectedFlächenOfView<TEntwässerungsfläche, TViewModel>(
            IEnumerable<TEntwässerungsfläche> flächenToSelect,
            IEnumerable<TViewModel> availableFlächenViewModels,
            Action activateTabItem)
            where TEntwässerungsfläche : Entwässerungsfläche
            where TViewModel : EntwässerungsflächeViewModel<TEntwässerungsfläche>
        {
            if (_isNestedUpdateSelectionCall) { return; }

            HashSet<TViewModel> viewModelsToSelect = new();

            // A hash set gives fast lookups and merges duplicate areas into one.
            var flächenToSelectSet = new HashSet<Entwässerungsfläche>(flächenToSelect);

            foreach (var vm in availableFlächenViewModels)
            {
                if (flächenToSelectSet.Contains(vm.Entwässerungsfläche))
                {
                    viewModelsToSelect.Add(vm);
                }
            }

            // Cast assumes every selected row is a TViewModel.
            var selected = _radGridView.SelectedItems.Cast<TViewModel>().ToArray();
            // Quick return...
            if (selected.Length == viewModelsToSelect.Count && selected.All(cs => viewModelsToSelect.Contains(cs))) { return; }

            try
            {
                _isNestedUpdateSelectionCall = true;

                // Clearing before adding means an empty target set simply deselects everything.
                _radGridView.SelectedItems.Clear();
                foreach (var vm in viewModelsToSelect)
                {
                    _radGridView.SelectedItems.Add(vm);
                }

                // The tab is activated and the grid scrolled only when something ends up selected.
                if (_radGridView.SelectedItems.Any())
                {
                    activateTabItem();
                    _radGridView.ScrollIntoView(_radGridView.SelectedItems.Last());
                }
            }
            finally
            {
                // Resetting in finally means an exception during selection cannot leave later
                // calls blocked.
                _isNestedUpdateSelectionCall = false;
            }
        }
    }
}
