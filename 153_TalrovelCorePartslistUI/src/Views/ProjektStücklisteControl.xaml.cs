/*
 * Shows the parts list in a grid and keeps the grid's grouping, search and filter markers in step
 * with the view model and the user's input. When the DataContext is set, the control subscribes to
 * the view model and rebuilds the group descriptors. Later changes to the grouping type regroup
 * the grid, and the show-all flag expands or collapses every group. After each filter pass, the
 * member names of the active column filters are collected, and the four brush properties are
 * raised again so that column headers show which filters are on. Searching runs only when Enter is
 * pressed, not on every keystroke. The grid's selection is published through a dependency
 * property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.WPF;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Core.Partslist.UI.Views.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Core.Partslist.UI.Views
{
    /// <summary>
    /// Interaction logic for ProjektStücklisteControl.xaml
    /// </summary>
    public partial class ProjektStücklisteControl : INotifyPropertyChanged
    {
        /// <summary>
        /// A dependency property, so it can be bound in XAML. It starts as an empty sequence, not
        /// null.
        /// </summary>
        public static readonly DependencyProperty SelectedStückeProperty =
            DependencyProperty.Register("SelectedStücke",
                                        typeof(IEnumerable<StückViewModel>),
                                        typeof(ProjektStücklisteControl),
                                        new FrameworkPropertyMetadata(Enumerable.Empty<StückViewModel>()));

        public static readonly DependencyProperty IsManuelleMengeEditableProperty =
                    DependencyProperty.Register("IsManuelleMengeEditable",
                                                typeof(bool),
                                                typeof(ProjektStücklisteControl),
                                                new PropertyMetadata(false));

        /// <summary>
        /// Returned by the brush properties for columns that have an active filter. The next brush
        /// is used for all others.
        /// </summary>
        private readonly SolidColorBrush _activeFilterBrush = new SolidColorBrush(Color.FromRgb(222, 57, 40));
        /// <summary>
        /// Only the keys are read. The set is rebuilt from scratch after every filter pass.
        /// </summary>
        private readonly Dictionary<string, bool> _activeFilters = new Dictionary<string, bool>();

        private readonly SolidColorBrush _inactiveFilterBrush = new SolidColorBrush(Office2016Palette.Palette.AccentColor);

        public ProjektStücklisteControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses a nested member path, so it matches only a filter whose Member is exactly this
        /// string.
        /// </summary>
        public SolidColorBrush StückMengeFilterBrush => IsFilteringActive("Stück.Menge") ? _activeFilterBrush : _inactiveFilterBrush;

        public SolidColorBrush AnzahlManuellFilterBrush => IsFilteringActive(nameof(StückViewModel.AnzahlManuell)) ? _activeFilterBrush : _inactiveFilterBrush;

        public SolidColorBrush ProzentualerZuschlagManuellFilterBrush => IsFilteringActive(nameof(StückViewModel.ProzentualerZuschlagManuell)) ? _activeFilterBrush : _inactiveFilterBrush;
        
        public SolidColorBrush AnzahlGesamtFilterBrush => IsFilteringActive(nameof(StückViewModel.AnzahlGesamt)) ? _activeFilterBrush : _inactiveFilterBrush;

        private bool IsFilteringActive(string memberName) => _activeFilters.ContainsKey(memberName);

        private void ProjektStücklisteGridView_SearchPanelVisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
        }

        public ProjektStücklisteEditorViewModel ViewModel => (ProjektStücklisteEditorViewModel)DataContext;

        /// <summary>
        /// In design mode there is no editor view model, so the cast in ViewModel would fail. An
        /// empty property name subscribes to every property change. PropertyChangedEventManager
        /// keeps a weak reference, so the view model does not keep this control alive.
        /// </summary>
        private void ProjektStücklisteGridView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            if (e.OldValue is ProjektStücklisteEditorViewModel oldViewModel)
            {
                PropertyChangedEventManager.RemoveHandler(oldViewModel, ViewModel_PropertyChanged, "");
            }

            if (e.NewValue is null)
            {
                return;
            }

            PropertyChangedEventManager.AddHandler(ViewModel, ViewModel_PropertyChanged, "");

            UpdateGroupDescriptors();
        }

        /// <summary>
        /// Regroups the grid when the grouping type changes. When the show-all flag changes, every
        /// group is expanded or collapsed to match it.
        /// </summary>
        protected void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ProjektStücklisteEditorViewModel.SelectedGliederungsTyp))
            {
                UpdateGroupDescriptors();
            }
            if (e.PropertyName == nameof(ProjektStücklisteEditorViewModel.AlleKnotenAnzeigen))
            {
                if (ViewModel.AlleKnotenAnzeigen)
                {
                    ProjektStücklisteGridView.ExpandAllGroups();
                }
                else
                {
                    ProjektStücklisteGridView.CollapseAllGroups();
                }
            }
        }

        /// <summary>
        /// Clearing first makes the method safe to call again. Each grouping level maps to a
        /// numbered column: the first level groups by Ebene1DisplayText, the second by
        /// Ebene2DisplayText, and so on. Each group header shows the level's text. For levels X and
        /// Y you get two descriptors, Ebene1DisplayText shown as X and Ebene2DisplayText shown as
        /// Y.
        /// </summary>
        private void UpdateGroupDescriptors()
        {
            ProjektStücklisteGridView.GroupDescriptors.Clear();

            var gruppierungsEbenen = ViewModel.SelectedGliederungsTyp.GetAnzuzeigendeGruppierungsEbenen();

            int ebene = 0;
            foreach (string gruppierungsEbene in gruppierungsEbenen)
            {
                var columnName = $"Ebene{ebene + 1}DisplayText";
                var column = ProjektStücklisteGridView.Columns[columnName];
                var cgd = new ColumnGroupDescriptor
                {
                    Column         = column,
                    DisplayContent = gruppierungsEbene
                };

                ProjektStücklisteGridView.GroupDescriptors.Add(cgd);

                ebene++;

                // Stops at the supported maximum, so any further levels are not grouped.
                if (ebene == GliederungsEbene.MaximalUnterstützteAnzahlVonEbenen)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Only MemberColumnFilterDescriptor entries count, keyed by their Member path. For
        /// example, filters on AnzahlGesamt and Stück.Menge leave exactly those two keys.
        /// </summary>
        private void ProjektStücklisteGridView_Filtered(object sender, GridViewFilteredEventArgs args)
        {
            _activeFilters.Clear();

            foreach (var memberFilter in ProjektStücklisteGridView.FilterDescriptors
                                                                  .OfType<MemberColumnFilterDescriptor>())
            {
                _activeFilters[memberFilter.Member] = true;
            }

            UpdateFilterBrushes();
        }

        /// <summary>
        /// The brush getters compute their value on every read, so raising these notifications is
        /// what makes bindings pick up the new filter state.
        /// </summary>
        private void UpdateFilterBrushes()
        {
            OnPropertyChanged(nameof(StückMengeFilterBrush));
            OnPropertyChanged(nameof(AnzahlManuellFilterBrush));
            OnPropertyChanged(nameof(ProzentualerZuschlagManuellFilterBrush));
            OnPropertyChanged(nameof(AnzahlGesamtFilterBrush));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public IEnumerable<StückViewModel> SelectedStücke
        {
            get => (IEnumerable<StückViewModel>)GetValue(SelectedStückeProperty);
            set => SetValue(SelectedStückeProperty, value);
        }

        /// <summary>
        /// Cast gives a deferred sequence over the grid's SelectedItems collection, not a copied
        /// list.
        /// </summary>
        private void ProjektStücklisteGridView_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            var radGridView = sender as RadGridView;
            SelectedStücke = radGridView!.SelectedItems.Cast<StückViewModel>();
        }

        public bool IsManuelleMengeEditable
        {
            get => (bool)GetValue(IsManuelleMengeEditableProperty);
            set => SetValue(IsManuelleMengeEditableProperty, value);
        }

        /// <summary>
        /// The search panel is only in the visual tree once the grid is loaded, so the tooltip is
        /// set here. An existing tooltip is kept.
        /// </summary>
        private void ProjektStücklisteGridView_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateSearchPanelToolTip();
        }

        private void UpdateSearchPanelToolTip()
        {
            var searchPanel = this.ChildrenOfType<GridViewSearchPanel>().FirstOrDefault();
            if (searchPanel is not null && searchPanel.ToolTip is null)
            {
                searchPanel.ToolTip = "Bitte zum Start der Suche die Eingabetaste drücken";
            }
        }

        private void OnFilternButtonClick(object sender, RoutedEventArgs e)
        {
            ResetFilter();
        }

        /// <summary>
        /// Enter runs the search and is marked handled so the grid does not act on it as well.
        /// </summary>
        private void SearchAutoCompleteBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                e.Handled = true;
                UpdateSearchFilter();
            }
        }

        /// <summary>
        /// Each search term gets a leading plus and the terms are joined by a space. For example,
        /// terms a and b give "+a +b". With no terms, an empty string is sent, which clears the
        /// grid's text search.
        /// </summary>
        private void UpdateSearchFilter()
        {
            using (new WaitCursor())
            {
                var subStrings        = StringUtils.GetSubStrings(SearchAutoCompleteBox.SearchText);
                var subStringsWithLeadingPlus = subStrings.Any() ? "+" + string.Join(" +", subStrings) : "";
                RadGridViewCommands.SearchByText.Execute(subStringsWithLeadingPlus, ProjektStücklisteGridView);
            }
        }

        /// <summary>
        /// Clears both the search box and the grid's search, so the two stay consistent.
        /// </summary>
        private void ResetFilter()
        {
            using (new WaitCursor())
            {
                SearchAutoCompleteBox.SearchText = string.Empty;
                RadGridViewCommands.SearchByText.Execute(string.Empty, ProjektStücklisteGridView);
            }
        }

        /// <summary>
        /// Runs in the tunnelling phase, so Enter is caught before the autocomplete box handles it.
        /// The dropdown is closed so that a suggestion is not picked at the same time.
        /// </summary>
        private void SearchAutoCompleteBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                e.Handled = true;
                SearchAutoCompleteBox.IsDropDownOpen = false;
                UpdateSearchFilter();
            }
        }

        /// <summary>
        /// Passes the element actually clicked, which may be null, to the grid extension that
        /// handles clicks on group header expanders.
        /// </summary>
        private void GridView_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ProjektStücklisteGridView.HandleGroupHeaderExpanderClick(e.OriginalSource as FrameworkElement);
        }
    }
}
