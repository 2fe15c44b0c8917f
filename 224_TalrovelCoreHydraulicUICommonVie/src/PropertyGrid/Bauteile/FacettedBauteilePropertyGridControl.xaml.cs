/*
 * Shows the properties of a set of pipe-network components in an inner property grid, and lets the
 * user narrow that set by type group or pick components in a faceted search dialog. Setting
 * Bauteile from outside, or picking in the dialog, rebuilds the type groups and selects one of
 * them. Selecting a group writes that group's components back into Bauteile. The
 * _settingFilteredBauteile flag tells these two kinds of write apart, so a group selection does
 * not rebuild the groups it came from. Edits reported by the inner grid are re-raised unchanged
 * through BauteilPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.SearchDialog;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FacetedSearch;
using Talrovel.Core.Hydraulic.UI.Common.Views.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile
{
    /// <summary>
    /// Interaction logic for FacettedBauteilePropertyGridControl.xaml
    /// </summary>
    public partial class FacettedBauteilePropertyGridControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Groups offered for filtering, with the "all" group always first; null when no component
        /// has an editor view model type.
        /// </summary>
        private IEnumerable<BauteilGruppe> _auswählbareBauteilGruppen;
        private BauteilGruppe _ausgewählteBauteilGruppe;
        /// <summary>
        /// True only while SetFilteredBauteile writes Bauteile; it tells OnBauteileChanged to keep
        /// the current groups.
        /// </summary>
        private bool _settingFilteredBauteile;

        /// <summary>
        /// Both enumerate Bauteile on every read, and null counts as empty; since they derive from
        /// a dependency property, OnBauteileChanged raises their change notifications by hand.
        /// </summary>
        public bool AnyBauteile => Bauteile?.Any() ?? false;
        public int AnzahlBauteile => Bauteile?.Count() ?? 0;
        public ICommand ShowFilterDialogCommand { get; }

        /// <summary>
        /// The registration needs a static callback, so this one only forwards to the instance.
        /// </summary>
        private static void OnBauteileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((FacettedBauteilePropertyGridControl)d).OnBauteileChanged();

        public IEnumerable<IRohrnetzBauteil> Bauteile
        {
            get => (IEnumerable<IRohrnetzBauteil>)GetValue(BauteileProperty);
            set => SetValue(BauteileProperty, value);
        }

        public static readonly DependencyProperty BauteileProperty =
            DependencyProperty.Register(nameof(Bauteile), typeof(IEnumerable<IRohrnetzBauteil>),
                typeof(FacettedBauteilePropertyGridControl), new PropertyMetadata(null, OnBauteileChanged));

        public IEditorViewModelDependencies BauteileDependencies
        {
            get => (IEditorViewModelDependencies)GetValue(BauteileDependenciesProperty);
            set => SetValue(BauteileDependenciesProperty, value);
        }

        /// <summary>
        /// Registered without metadata, so it has no default and no change callback; the
        /// search-dialog fallback casts it to BauteilEigenschaftenDependencies, which throws
        /// InvalidCastException for any other type.
        /// </summary>
        public static readonly DependencyProperty BauteileDependenciesProperty =
            DependencyProperty.Register(nameof(BauteileDependencies), typeof(IEditorViewModelDependencies),
                typeof(FacettedBauteilePropertyGridControl), null);

        public bool IsResultAvailable
        {
            get => (bool)GetValue(IsResultAvailableProperty);
            set => SetValue(IsResultAvailableProperty, value);
        }

        public static readonly DependencyProperty IsResultAvailableProperty =
            DependencyProperty.Register(nameof(IsResultAvailable), typeof(bool),
                typeof(FacettedBauteilePropertyGridControl), new PropertyMetadata(false));

        public FacettedBauteilePropertyGridControl()
        {
            // The property is get-only and raises no change notification, so it is assigned before
            // InitializeComponent, where bindings could first read it.
            ShowFilterDialogCommand = new DelegateCommand(ShowFacettedSearchFilterDialog);

            InitializeComponent();

            PropertyGridControl.BauteilPropertyChanged += PropertyGridControlOnBauteilPropertyChanged;
        }

        /// <summary>
        /// Re-raises the event with the inner grid as sender and the same args.
        /// </summary>
        private void PropertyGridControlOnBauteilPropertyChanged(object sender,
            BauteilePropertyGridEditedEventArgs args) => BauteilPropertyChanged?.Invoke(sender, args);

        public event BauteilePropertyGridEditedEventHandler BauteilPropertyChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) 
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private void OnBauteileChanged()
        {
            // The rebuild is skipped while a group's subset is being written; otherwise the
            // rebuild would select a group again, write Bauteile again and recurse without end.
            if (!_settingFilteredBauteile) UpdateBauteilFilterGruppen();
            OnPropertyChanged(nameof(AnyBauteile));
            OnPropertyChanged(nameof(AnzahlBauteile));
        }

        private void ShowFacettedSearchFilterDialog()
        {
            var searchDialog = ErzeugeSearchDialogPresenter();
            searchDialog.ShowDialog(new DialogViewer<FacetedSearchDialogViewModel, FacetedSearchDialog>(() => new FacetedSearchDialog(), null));
        }

        private SearchDialogBauteilePresenter ErzeugeSearchDialogPresenter()
        {
            // Both start as an empty array, so the presenter never receives null sequences.
            var allItems = new BasisBauteilPropertyEditorViewModel[0];
            var itemsSource = allItems;

            // When the grid already holds view models, they serve as both the shown items and the
            // full set.
            if (PropertyGridControl.Item is object[] allObjects && allObjects.Any())
            {
                allItems = allObjects.Cast<BasisBauteilPropertyEditorViewModel>().ToArray();
                itemsSource = allItems;
            }
            else
            {
                // Otherwise every component is loaded into Bauteile, which rebuilds and selects
                // the groups; Item is read again afterwards and, if it is now a non-empty array,
                // becomes the items source while allItems stays empty.
                var famaDependencies = (BauteilEigenschaftenDependencies)BauteileDependencies;
                Bauteile = famaDependencies.GetAlleBauteileFunc().ToArray();

                if (PropertyGridControl.Item is object[] objects && objects.Any())
                {
                    itemsSource = objects.Cast<BasisBauteilPropertyEditorViewModel>().ToArray();
                }
            }

            // All three callbacks go to SelectAction, so accenting, selecting and selecting
            // without zoom all replace Bauteile in the same way.
            var searchDialog = new SearchDialogBauteilePresenter(itemsSource, allItems)
            {
                AccentuationAction = SelectAction, 
                SelectAction = SelectAction, 
                SelectionOhneZoomAction = SelectAction
            };
            return searchDialog;
        }

        /// <summary>
        /// Written directly rather than through SetFilteredBauteile, so the picked components
        /// rebuild the groups as a new set.
        /// </summary>
        private void SelectAction(IEnumerable<BasisBauteilPropertyEditorViewModel> viewModels) => Bauteile = viewModels.Select(vm => vm.Model).ToArray();

        private void UpdateBauteilFilterGruppen(string selectedBauteilFilterTypName = null)
        {
            // Only components for which the factory finds an editor view model type are grouped;
            // the rest are dropped, and the later group selection removes them from Bauteile as
            // well.
            var validBauteile = Bauteile?.Where(b => PropertyGridViewModelFactory.TryGetEditorViewModelType(b) != null).ToArray() ?? new IRohrnetzBauteil[0];
            var anzahlBauteile = Bauteile?.Count() ?? 0;

            if (!validBauteile.Any())
            {
                // Clearing the selection writes an empty sequence, not null, into Bauteile.
                AuswählbareBauteilGruppen = null;
                AusgewählteBauteilGruppe = null;
            }
            else
            {
                // A component with several type names lands in each of their groups, so group
                // counts can add up to more than the total; for example, X with types A and B plus
                // Y with type A gives A (2) and B (1).
                var gruppen = validBauteile.SelectMany(bauteil => bauteil.TypNamen).Distinct().ToArray()
                                           .Select(typName => new
                                                   {
                                                       TypName = typName,
                                                       Bauteile = validBauteile.Where(b => b.TypNamen.Contains(typName))
                                                   });


                var bauteilGruppen = new List<BauteilGruppe>();
                foreach (var gruppe in gruppen.OrderBy(b => b.TypName))
                {
                    bauteilGruppen.Add(new BauteilGruppe(gruppe.TypName, gruppe.Bauteile.ToArray(),
                                                         $"{gruppe.TypName} ({gruppe.Bauteile.Count()})"));
                }

                var anzahlBauteileMitAlleGruppen = validBauteile.Count();
                // The "all" group holds every valid component, and its label shows their count,
                // out of the total when some components were dropped.
                var alleGruppe = new BauteilGruppe("AlleBauteile", validBauteile.ToArray(),
                                                   $"{Talrovel.Core.Hydraulic.UI.Common.Views.Properties.Resources.BauteilTyp_Alle} ({(anzahlBauteile > anzahlBauteileMitAlleGruppen ? $"{anzahlBauteileMitAlleGruppen}/{anzahlBauteile}" : anzahlBauteileMitAlleGruppen.ToString())})");

                // Inserted at index 0 so it always comes before the sorted type groups.
                bauteilGruppen.Insert(0, alleGruppe);

                AuswählbareBauteilGruppen = bauteilGruppen;
                // wenn es eine Filter Gruppe gibt, die mit dem Filter Typ übereinstimmt, wähle diese Gruppe aus
                var passendeGruppe = bauteilGruppen.FirstOrDefault(g => g.TypName == selectedBauteilFilterTypName);
                // When no group matches the requested name: exactly two groups means "all" plus a
                // single type, and the type group is chosen; any other count chooses "all". For
                // example, three components that all have type A give [All (3), A (3)], and A is
                // selected.
                AusgewählteBauteilGruppe = passendeGruppe ?? (bauteilGruppen.Count == 2 ? bauteilGruppen.Last() : bauteilGruppen.First());
            }
        }

        public IEnumerable<BauteilGruppe> AuswählbareBauteilGruppen
        {
            get => _auswählbareBauteilGruppen;
            set
            {
                _auswählbareBauteilGruppen = value;
                OnPropertyChanged(nameof(AuswählbareBauteilGruppen));
            }
        }

        public BauteilGruppe AusgewählteBauteilGruppe
        {
            get => _ausgewählteBauteilGruppe;
            set
            {
                // Assigning a group narrows Bauteile to that group's components; a null group
                // yields an empty sequence.
                _ausgewählteBauteilGruppe = value;
                OnPropertyChanged(nameof(AusgewählteBauteilGruppe));
                var bauteileToFilter = _ausgewählteBauteilGruppe?.Bauteile;
                SetFilteredBauteile(bauteileToFilter ?? Enumerable.Empty<IRohrnetzBauteil>());
            }
        }

        private void SetFilteredBauteile(IEnumerable<IRohrnetzBauteil> bauteileToFilter)
        {
            try
            {
                _settingFilteredBauteile = true;
                Bauteile = bauteileToFilter;
            }
            finally
            {
                // The flag is reset in finally, so an exception from a change handler cannot leave
                // group rebuilding switched off for good.
                _settingFilteredBauteile = false;
            }
        }

        /// <summary>
        /// Delegates to the inner grid; no group or count state changes.
        /// </summary>
        public void Refresh() => PropertyGridControl.Refresh();
    }
}
