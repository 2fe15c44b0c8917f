/*
 * Turns the assigned design result into adjustable components grouped by type name, and shows the
 * chosen group's components in the grid. Setting AuslegungsErgebnis runs UpdateView, which gets
 * the components from a provider factory and rebuilds the groups in InitBauteilGruppen. Choosing a
 * group replaces FilteredBauteile, which carries the chosen component over by ObjectId. The grid
 * selection and the SelectedBauteile dependency property mirror each other, and the shared
 * _ignoreSelectionChanged flag keeps that two-way link from feeding back into itself and from
 * clearing the outside selection while groups are rebuilt.
 */
namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.Einstellliste
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;

    using Talrovel.Common.WpfTelerik.Extensions;
    using Talrovel.Core.Hydraulic.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Einstellliste;
    using Properties;

    public partial class EinstellListePanelControl : System.ComponentModel.INotifyPropertyChanged
    {
        private const string AlleBauteileGruppe = "AlleBauteile";

        /// <summary>
        /// Die auswählbaren Bauteilgruppen.
        /// </summary>
        private IEnumerable<BauteilGruppe> _auswählbareBauteilGruppen;

        /// <summary>
        /// Die gewählte Bauteilgruppe
        /// </summary>
        private BauteilGruppe _ausgewählteBauteilGruppe;

        /// <summary>
        /// Die Bauteilgruppe mit allen Bauteilen
        /// </summary>
        private BauteilGruppe _alleBauteileGruppe;

        /// <summary>
        /// Das gewählte Bauteil.
        /// </summary>
        private EinstellbaresBauteilViewModel _selectedFilteredBauteil;

        private IEnumerable<EinstellbaresBauteilViewModel> _filteredBauteile = Enumerable.Empty<EinstellbaresBauteilViewModel>();
        /// <summary>
        /// While true, SelectBauteile returns at once and SelectedFilteredBauteil does not write
        /// SelectedBauteile, so neither setter can call the other in a loop.
        /// </summary>
        private bool _ignoreSelectionChanged;

        /// <summary>
        /// Any new value rebuilds every group through UpdateView, and the previous group choice is
        /// not kept.
        /// </summary>
        public static DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register(
            "AuslegungsErgebnis",
            typeof(IAuslegungsErgebnis),
            typeof(EinstellListePanelControl),
            new PropertyMetadata(OnAuslegungsErgebnisChanged));

        public EinstellListePanelControl()
        {
            this.InitializeComponent();
            this.EinstellListeGridView.SetErgebnisStyle();
        }

        private static void OnAuslegungsErgebnisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (EinstellListePanelControl)d;

            ctrl.UpdateView();
        }

        /// <summary>
        /// Das Auslegungsergebnis, dessen einstellbare Bauteile angezeigt werden
        /// </summary>
        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get { return (IAuslegungsErgebnis)this.GetValue(AuslegungsErgebnisProperty); }
            set
            {
                this.SetValue(AuslegungsErgebnisProperty, value);
            }
        }

        public static readonly DependencyProperty SelectedBauteileProperty = DependencyProperty.Register(
            nameof(SelectedBauteile),
            typeof(IEnumerable<IRohrnetzBauteil>),
            typeof(EinstellListePanelControl),
            new PropertyMetadata(null, OnSelectedBauteileChanged));

        private static void OnSelectedBauteileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (EinstellListePanelControl)d;

            ctrl.SelectBauteile();
        }

        public IEnumerable<IRohrnetzBauteil> SelectedBauteile
        {
            get { return (IEnumerable<IRohrnetzBauteil>)this.GetValue(SelectedBauteileProperty); }
            set
            {
                this.SetValue(SelectedBauteileProperty, value);
            }
        }

        private void UpdateView()
        {
            // When no factory comes back, the list is empty and the panel shows only an empty
            // all-components group.
            var fact = EinstelllistenProviderFactory.TryCreateFactory(this.AuslegungsErgebnis);

            var einstellbareBauteile = fact != null
                                       ? fact.GetEinstellbareBauteile(this.AuslegungsErgebnis)
                                       : Enumerable.Empty<EinstellbaresBauteilViewModel>();

            try
            {
                // The rebuild ends by setting SelectedFilteredBauteil to null; with the flag set,
                // that null is not pushed into SelectedBauteile, so the outside selection
                // survives.
                _ignoreSelectionChanged = true;
                this.InitBauteilGruppen(einstellbareBauteile);
            }
            finally
            {
                _ignoreSelectionChanged = false;
            }
        }

        private void SelectBauteile()
        {
            // Outside selection changes are ignored during a rebuild, during this control's own
            // write-back, and while no DataContext is set.
            if (_ignoreSelectionChanged || this.DataContext == null)
            {
                return;
            }

            EinstellbaresBauteilViewModel delVm = null;
            if (this.SelectedBauteile != null && this.SelectedBauteile.Any())
            {
                // Only the first outside-selected component is matched, by reference against each
                // row's Bauteil and only within the group now shown, so a component outside that
                // group clears the grid selection.
                delVm = FilteredBauteile.Where(bauteil => ReferenceEquals(bauteil.Bauteil, this.SelectedBauteile.FirstOrDefault()))
                                         .FirstOrDefault();
            }

            if (delVm != null)
            {
                this.EinstellListeGridView.ScrollIntoView(delVm);
                // The flag is false here, so this writes SelectedBauteile back as a one-element
                // array; the callback that raises returns early because the setter has set the
                // flag, and a multi-selection from outside is reduced to its first component.
                this.SelectedFilteredBauteil = delVm;
            }
            else
            {
                this.SelectedFilteredBauteil = null;
            }
        }

        /// <summary>
        /// Die auswählbaren Bauteilgruppen, eine je Bauteiltyp und eine mit allen Bauteilen
        /// </summary>
        public IEnumerable<BauteilGruppe> AuswählbareBauteilGruppen
        {
            get { return this._auswählbareBauteilGruppen; }
            set
            {
                this._auswählbareBauteilGruppen = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Die gewählte Bauteilgruppe
        /// </summary>
        public BauteilGruppe AusgewählteBauteilGruppe
        {
            get { return this._ausgewählteBauteilGruppe; }
            set
            {
                this._ausgewählteBauteilGruppe = value;
                this.OnPropertyChanged();

                // A null group gives an empty list rather than null, so FilteredBauteile can
                // always be enumerated.
                var fBauteile = this._ausgewählteBauteilGruppe?.Bauteile;
                this.FilteredBauteile = fBauteile ?? Enumerable.Empty<EinstellbaresBauteilViewModel>();
            }
        }

        /// <summary>
        /// Die Bauteile der gewählten Bauteilgruppe
        /// </summary>
        public IEnumerable<EinstellbaresBauteilViewModel> FilteredBauteile
        {
            get { return _filteredBauteile; }
            set
            {
                // The selection is matched by ObjectId rather than by reference. Switching from
                // the all group to a type group that holds the selected component keeps it
                // selected, and if the component is missing the selection becomes null and, unless
                // the flag is set, is cleared outside too.
                var oldSelected = this.SelectedFilteredBauteil?.Bauteil.ObjectId;

                _filteredBauteile = value;
                this.OnPropertyChanged();
                this.SelectedFilteredBauteil = oldSelected == null
                    ? null
                    : _filteredBauteile.FirstOrDefault(fb => fb.Bauteil.ObjectId == oldSelected);
            }
        }

        public EinstellbaresBauteilViewModel SelectedFilteredBauteil
        {
            get { return this._selectedFilteredBauteil; }
            set
            {
                this._selectedFilteredBauteil = value;
                // Setting SelectedBauteile raises OnSelectedBauteileChanged synchronously, and the
                // flag makes SelectBauteile return instead of selecting the row again.
                if (!_ignoreSelectionChanged)
                {
                    _ignoreSelectionChanged = true;
                    try
                    {
                        this.SelectedBauteile = this._selectedFilteredBauteil == null
                        ? Enumerable.Empty<IRohrnetzBauteil>()
                        : new[] { this._selectedFilteredBauteil.Bauteil };
                    }
                    finally
                    {
                        _ignoreSelectionChanged = false;
                    }
                }
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Builds one group per distinct type name and puts the all-components group in front. No
        /// caller passes a group name, so the default always picks the all group.
        /// </summary>
        private void InitBauteilGruppen(IEnumerable<EinstellbaresBauteilViewModel> einstellbareBauteile,
                                        string selectedBauteilFilterTypName = null)
        {
            if (selectedBauteilFilterTypName == null)
            {
                selectedBauteilFilterTypName = AlleBauteileGruppe;
            }

            // Sorted once by BauteilId; every group filters this array, so all groups list their
            // members in the same order.
            var bauteileSortiert = einstellbareBauteile.OrderBy(eb=>eb.Bauteil.BauteilId).ToArray();

            // A component with several TypNamen lands in each matching group. For example, A with
            // types X and Y plus B with type Y gives "X (1)", "Y (2)" and an all group of 2, so
            // the group counts can add up to more than the total.
            var groups = (from typName in bauteileSortiert.SelectMany(eb => eb.Bauteil.TypNamen)
                .Distinct()
                .ToArray()
                          let bauteileImTyp = bauteileSortiert.Where(eb => eb.Bauteil.TypNamen.Contains(typName))
                          select new
                          {
                              TypName = typName,
                              Bauteile = bauteileImTyp
                          })
                         .OrderBy(b => b.TypName)
                         .Select(b => new BauteilGruppe(b.TypName, b.Bauteile.ToArray(), $"{b.TypName} ({b.Bauteile.Count()})"))
                         .ToList();

            var anz = bauteileSortiert.Length;
            _alleBauteileGruppe = new BauteilGruppe(AlleBauteileGruppe, bauteileSortiert.ToArray(),
                string.Format(Properties.Resources.EinstellListePanelControl_InitBauteilGruppen_Alle___0__, anz));
            // The all group sits at index 0, and the type groups follow in name order.
            groups.Insert(0, _alleBauteileGruppe);
            this.AuswählbareBauteilGruppen = groups;

            // The fallback only runs for a name that is not found. With exactly two groups, the
            // all group and one type group hold the same members, so the type group is chosen;
            // otherwise the all group is chosen.
            var selectedBauteilFilter = groups.FirstOrDefault(g => g.TypName == selectedBauteilFilterTypName);
            this.AusgewählteBauteilGruppe = selectedBauteilFilter
                                            ?? (groups.Count == 2 ? groups.Last() : groups.First());
            // Clears the grid selection after the group change; during UpdateView the flag keeps
            // this from reaching SelectedBauteile.
            this.SelectedFilteredBauteil = null;

        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so the property setters pass
        /// no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
