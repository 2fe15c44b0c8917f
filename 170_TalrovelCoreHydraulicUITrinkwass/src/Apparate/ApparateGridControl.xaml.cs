/*
 * Code-behind for a grid control that rebuilds its grid view model whenever the selected flow path
 * changes, using the design result, section-table dependencies and room repository set on the
 * control. Component selection runs both ways: the view model reports its selection through the
 * SetSelectedBauteile callback into the SelectedBauteile dependency property, and outside changes
 * to that property are pushed back into the view model. Only a flow-path change fills the grid, so
 * AuslegungsErgebnis and the other inputs need to be set before SelectedFließweg. Replacing
 * ViewModel raises PropertyChanged so that XAML bindings pick up the new instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Apparate;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Apparate
{
    /// <summary>
    /// Interaction logic for ApparateGridControl.xaml
    /// </summary>
    public partial class ApparateGridControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until the first flow-path change, and OnFließwegChanged may replace it later.
        /// </summary>
        private ApparateGridViewModel _viewModel;

        /// <summary>
        /// This is the only input whose change rebuilds the grid content; changing the result or
        /// the other inputs alone does not refresh it.
        /// </summary>
        public static readonly DependencyProperty SelectedFließwegProperty = DependencyProperty.Register(
            nameof(SelectedFließweg), typeof(ITeilstreckenFolge), typeof(ApparateGridControl),
            new PropertyMetadata(OnFließwegChanged));

        public static readonly DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register(
            nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(ApparateGridControl),
            new PropertyMetadata(default(IAuslegungsErgebnis)));

        public ApparateGridControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the ApparateGridView field is assigned
            // there.
            ApparateGridView.SetErgebnisStyle();
        }

        /// <summary>
        /// Static, so it is shared by every instance; it is read only when a new view model is
        /// created, so it must be set before the first flow-path change.
        /// </summary>
        public static IMaterialRepository MaterialRepository { get; set; }

        /// <summary>
        /// ViewModel is a plain property rather than a dependency property, so the setter raises
        /// PropertyChanged itself to keep bindings current.
        /// </summary>
        public ApparateGridViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                OnPropertyChanged(nameof(ViewModel));
            }
        }

        public ITeilstreckenFolge SelectedFließweg
        {
            get => (ITeilstreckenFolge) GetValue(SelectedFließwegProperty);
            set => SetValue(SelectedFließwegProperty, value);
        }

        private static void OnFließwegChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ApparateGridControl) d).OnFließwegChanged();
        }

        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get => (IAuslegungsErgebnis) GetValue(AuslegungsErgebnisProperty);
            set => SetValue(AuslegungsErgebnisProperty, value);
        }

        /// <summary>
        /// Holds the selection shared with the rest of the application; the view model writes it
        /// through SetSelectedBauteile, and its change callback forwards it back to the view model.
        /// </summary>
        public static readonly DependencyProperty SelectedBauteileProperty = DependencyProperty.Register(
            nameof(SelectedBauteile), typeof(IEnumerable<IRohrnetzBauteil>), typeof(ApparateGridControl),
            new PropertyMetadata(OnSelectedBauteileChanged));

        private static void OnSelectedBauteileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ApparateGridControl) d).OnSelectedBauteileChanged();
        }

        public IEnumerable<IRohrnetzBauteil> SelectedBauteile
        {
            get => ((IEnumerable<IRohrnetzBauteil>) GetValue(SelectedBauteileProperty));
            set => SetValue(SelectedBauteileProperty, value);
        }

        /// <summary>
        /// Defaults to true, and a change only forces a layout pass.
        /// </summary>
        public static readonly DependencyProperty IstErgebnisUpToDateProperty = DependencyProperty.Register(
            "IstErgebnisUpToDate", typeof(bool), typeof(ApparateGridControl),
            new PropertyMetadata(true, OnIstErgebnisUpToDateChanged));

        private static void OnIstErgebnisUpToDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ApparateGridControl) d).UpdateLayout();
        }

        public bool IstErgebnisUpToDate
        {
            get => ((bool) GetValue(IstErgebnisUpToDateProperty));
            set => SetValue(IstErgebnisUpToDateProperty, value);
        }

        public static readonly DependencyProperty TeilstreckenTabellenDependenciesProperty =
            DependencyProperty.Register(
                "TeilstreckenTabellenDependencies", typeof(TeilstreckenTabellenDependencies),
                typeof(ApparateGridControl), new PropertyMetadata(default(TeilstreckenTabellenDependencies)));

        public TeilstreckenTabellenDependencies TeilstreckenTabellenDependencies
        {
            get => ((TeilstreckenTabellenDependencies) GetValue(TeilstreckenTabellenDependenciesProperty));
            set => SetValue(TeilstreckenTabellenDependenciesProperty, value);
        }

        public static readonly DependencyProperty RaumRepositoryProperty = DependencyProperty.Register(
            "RaumRepository", typeof(IRaumRepository), typeof(ApparateGridControl),
            new PropertyMetadata(default(IRaumRepository)));

        public IRaumRepository RaumRepository
        {
            get => ((IRaumRepository) GetValue(RaumRepositoryProperty));
            set => SetValue(RaumRepositoryProperty, value);
        }

        private void ApparateGridView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // When no view model exists yet at load time, IsLoaded is not set, and a view model
            // created later does not get it from here.
            if (ViewModel != null)
            {
                ViewModel.IsLoaded = true;
            }
        }

        private void OnFließwegChanged()
        {
            // A result that exists but was not computed successfully discards the old view model
            // so its stale values are not shown; a null result keeps it.
            if (AuslegungsErgebnis != null && !AuslegungsErgebnis.HasBeenComputedSuccessfully)
            {
                ViewModel = null;
            }

            if (ViewModel == null)
            {
                // Passes the selection callback so the new view model can write into
                // SelectedBauteile.
                ViewModel = new ApparateGridViewModel(MaterialRepository, SetSelectedBauteile);
            }

            // Only draw-off flow paths with a result fill the grid; for any other path the view
            // model stays as it is and may be empty.
            if (SelectedFließweg is IEntnahmeFließweg fließweg && AuslegungsErgebnis is { })
            {

                var viewmodel = (EntnahmeFließwegErgebnisViewModel) FließwegViewModelCollectionFactory.TryCreateFließwegViewModel(fließweg,
                        AuslegungsErgebnis, TeilstreckenTabellenDependencies, RaumRepository,
                        out _);
                // When the factory yields nothing, the view model is kept but gets no flow-path
                // result.
                if (viewmodel == null)
                {
                    return;
                }

                // The section results are filled before the view model is handed over, so the view
                // model receives it complete.
                viewmodel.SetTeilstreckenErgebnisViewModels();
                ViewModel.FließwegErgebnisViewModel = viewmodel;
                ViewModel.UpdateSelectedFließweg(viewmodel);
            }
        }

        private void OnSelectedBauteileChanged()
        {
            // A null selection becomes an empty sequence, so the view model always gets a non-null
            // collection; nothing happens while no view model exists.
            ViewModel?.UpdateSelectedBauteile(SelectedBauteile ?? Enumerable.Empty<IRohrnetzBauteil>());
        }

        /// <summary>
        /// Given to the view model as a callback, so a selection made in the grid reaches the
        /// SelectedBauteile binding.
        /// </summary>
        private void SetSelectedBauteile(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            SelectedBauteile = bauteile;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
