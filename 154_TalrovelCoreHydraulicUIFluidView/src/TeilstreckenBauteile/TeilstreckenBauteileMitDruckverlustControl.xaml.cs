/*
 * Shows a section's components with their pressure losses, and the section's zeta values, in two
 * Telerik grids. It keeps the component grid's selection in step with the project's selection in
 * both directions. Project selection comes in through OnUpdateSelectionOfView, which rebuilds the
 * grid selection from the selection container. User selection goes out through the
 * SelectionChanged handler to SetSelectBauteile. A flag set in DataContextChanged makes the next
 * selection change after a new data context pull the project selection in, instead of pushing the
 * grid's selection out.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.TeilstreckenBauteile
{
    /// <summary>
    /// Die Bauteile einer Teilstrecke mit ihren Druckverlusten und die Zetawerte der Teilstrecke
    /// (<see cref="TeilstreckenBauteileMitDruckverlustViewModel"/>).
    /// </summary>
    public partial class TeilstreckenBauteileMitDruckverlustControl : TeilstreckenBauteileBasisControl
    {
        /// <summary>
        /// True after the component grid's data context changed to a different object. The next
        /// selection change that is not ignored clears it.
        /// </summary>
        private bool _dataContextEinbauteileGridViewHasBeenChanged;

        public TeilstreckenBauteileMitDruckverlustControl()
        {
            InitializeComponent();

            // Result styling and grid lines are applied only at run time, not in the XAML
            // designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                TeilstreckenEinbauteileGridView.SetErgebnisStyle();
                TeilstreckenEinbauteileGridView.GridLinesVisibility = GridLinesVisibility.Both;
                ZetawerteGridView.SetErgebnisStyle();
                ZetawerteGridView.GridLinesVisibility = GridLinesVisibility.Both;
            }
        }

        public override void OnSetTeilstreckenBauteileErgebnisViewModel(
            TeilstreckenBauteileViewModel oldValue, TeilstreckenBauteileViewModel newValue)
        {
            // Drops the selection when the result view model is replaced, so no row of the old
            // items stays selected.
            TeilstreckenEinbauteileGridView.SelectedItems.Clear();
        }

        /// <summary>
        /// Selects the rows of the components selected in the project.
        /// </summary>
        protected override void OnUpdateSelectionOfView()
        {
            // Read before the grid is cleared. It is null when there is no selection container or
            // no component list, and then the grid ends with nothing selected.
            var selectedRohrnetzBauteile = GetTeilstreckenBauteileControl().SelectionContainer
                ?.Bauteile?.ToArray();

            try
            {
                TeilstreckenEinbauteileGridView.SelectedItems.Clear();
            }
            catch (TargetInvocationException)
            {
                // If clearing throws, the update is abandoned and nothing is selected.
                return;
            }

            if (selectedRohrnetzBauteile != null)
            {
                // Only rows of the component view model type are matched. A row is selected when
                // its network component is in the project selection, compared by default equality.
                foreach (var einbauteilItem in TeilstreckenEinbauteileGridView.Items.OfType<TeilstreckenBauteileBauteilViewModel>())
                {
                    if (selectedRohrnetzBauteile.Contains(einbauteilItem.RohrnetzBauteil))
                    {
                        TeilstreckenEinbauteileGridView.SelectedItems.Add(einbauteilItem);
                    }
                }
            }
        }

        private void TeilstreckenEinbauteileGridView_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (IgnoreSelectionChangedEvent)
            {
                return;
            }

            // Nach einem Wechsel des DataContext wird die Auswahl des Projekts in das Grid übertragen.
            if (_dataContextEinbauteileGridViewHasBeenChanged)
            {
                // Reset first, so only one selection change after a data context change is
                // redirected.
                _dataContextEinbauteileGridViewHasBeenChanged = false;
                UpdateSelectionOfView();
                return;
            }

            // A deferred query: it reads the grid's selected items when SetSelectBauteile
            // enumerates it.
            var selectedRohrnetzBauteile = TeilstreckenEinbauteileGridView.SelectedItems
                .OfType<TeilstreckenBauteileBauteilViewModel>().Select(einbauteilItem => einbauteilItem.RohrnetzBauteil);
            GetTeilstreckenBauteileControl().SetSelectBauteile(selectedRohrnetzBauteile);
        }

        private void TeilstreckenEinbauteileGridView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Reassigning the same object writes false and clears a pending flag. For example,
            // switching from A to B sets it, and setting A again while A is current clears it.
            _dataContextEinbauteileGridViewHasBeenChanged = e.OldValue != e.NewValue;
        }
    }
}
