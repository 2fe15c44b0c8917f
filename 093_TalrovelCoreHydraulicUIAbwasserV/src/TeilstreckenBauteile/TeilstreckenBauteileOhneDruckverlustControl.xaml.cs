/*
 * Code-behind for a grid of a pipe section's built-in components that keeps the grid selection and
 * the selection of the parent TeilstreckenBauteile control in step in both directions.
 * OnUpdateSelectionOfView pulls the parent's selection container into the grid, and the
 * SelectionChanged handler pushes the grid's selection back through SetSelectBauteile. A flag set
 * in DataContextChanged makes the first selection change after a context swap pull again instead
 * of pushing. The base's IgnoreSelectionChangedEvent suppresses pushing while the selection is
 * being changed from outside.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenBauteile;
using JetBrains.Annotations;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows;
using System.Reflection;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.TeilstreckenBauteile
{
    public partial class TeilstreckenBauteileOhneDruckverlustControl : TeilstreckenBauteileBasisControl
    {
        /// <summary>
        /// Set by DataContextChanged and reset by the next SelectionChanged that is not ignored.
        /// </summary>
        private bool _dataContextEinbauteileGridViewHasBeenChanged;

        /// <summary>
        /// Direct cast: a DataContext of another type throws InvalidCastException, while a null
        /// DataContext yields null.
        /// </summary>
        [CanBeNull]
        public TeilstreckenBauteileOhneDruckverlustViewModel TeilstreckenBauteileViewModel =>
            (TeilstreckenBauteileOhneDruckverlustViewModel)DataContext;

        public TeilstreckenBauteileOhneDruckverlustControl()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                TeilstreckenEinbauteileGridView.SetErgebnisStyle();
                TeilstreckenEinbauteileGridView.GridLinesVisibility = GridLinesVisibility.Both;
            }
        }

        public override void OnSetTeilstreckenBauteileErgebnisViewModel(
            TeilstreckenBauteileViewModel oldValue, TeilstreckenBauteileViewModel newValue)
        {
            // Both view model arguments are unused; clearing keeps rows of the replaced model from
            // staying selected.
            TeilstreckenEinbauteileGridView.SelectedItems.Clear();
        }

        protected override void OnUpdateSelectionOfView()
        {
            // If there is no selection container or no Bauteile, this is null and the grid stays
            // cleared; ToArray snapshots the set for the repeated Contains checks.
            var selectedRohrnetzBauteile = GetTeilstreckenBauteileControl().SelectionContainer
                ?.Bauteile?.ToArray();

            try
            {
                TeilstreckenEinbauteileGridView.SelectedItems.Clear();
            }
            catch (TargetInvocationException)
            {
                // When clearing throws, the method returns without reselecting anything.
                return;
            }

            if (selectedRohrnetzBauteile != null)
            {
                foreach (var einbauteilItem in TeilstreckenEinbauteileGridView.Items.OfType<TeilstreckenBauteileBauteilViewModel>())
                {
                    // Example: the parent selects two components and the grid shows three rows,
                    // one of which holds one of them, so exactly that row is selected.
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

            // Nach einem Wechsel des DataContext wird die Auswahl des Grids nicht in das Projekt übernommen,
            // sondern die Auswahl aus dem Projekt erneut in das Grid übertragen.
            if (_dataContextEinbauteileGridViewHasBeenChanged)
            {
                _dataContextEinbauteileGridViewHasBeenChanged = false;
                UpdateSelectionOfView();
                return;
            }

            // Deferred query; it is enumerated when SetSelectBauteile consumes it.
            var selectedRohrnetzBauteile = TeilstreckenEinbauteileGridView.SelectedItems
                .OfType<TeilstreckenBauteileBauteilViewModel>().Select(einbauteilItem => einbauteilItem.RohrnetzBauteil);
            GetTeilstreckenBauteileControl().SetSelectBauteile(selectedRohrnetzBauteile);
        }

        private void TeilstreckenEinbauteileGridView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Reference comparison of the two contexts; assigning the same object again clears the
            // flag rather than setting it.
            _dataContextEinbauteileGridViewHasBeenChanged = e.OldValue != e.NewValue;
        }
    }
}
