/*
 * Shows the DIN 1988 volume-flow result of one potable-water pipe section in Telerik grids.
 * Teilstrecke, AuslegungsErgebnis, IstErgebnisUpToDate and BetriebsFall each send their change
 * callback to UpdateView, which builds a new VolumenstromErgebnisViewModel or sets ViewModel to
 * null. Setting ViewModel raises notifications for both ViewModel and NutzungsartenViewModel, so
 * bindings to either refresh. The view model gets a callback that writes SelectedFließweg, which
 * passes the chosen flow path out of the control. Row-loaded handlers shade and bold the summary
 * rows in two of the grids.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Common.Views.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.VolumeFlows;
using Talrovel.Common.WpfTelerik.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.VolumeFlows
{
    public partial class PotableWaterVolumeFlowsControl : TwAndAwVolumeFlowsBaseControl
    {
        /// <summary>
        /// Any change, including a reset to null, rebuilds the view model through UpdateView.
        /// </summary>
        public static readonly DependencyProperty TeilstreckeProperty = DependencyProperty.Register("Teilstrecke", typeof(Teilstrecke), typeof(PotableWaterVolumeFlowsControl), new PropertyMetadata(null, OnTeilstreckeChanged));

        private static void OnTeilstreckeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PotableWaterVolumeFlowsControl)d).UpdateView();
        }

        public Teilstrecke Teilstrecke
        {
            get { return (Teilstrecke)GetValue(TeilstreckeProperty); }
            set { SetValue(TeilstreckeProperty, value); }
        }

        /// <summary>
        /// Has no change callback, so writing it does not rebuild the view. The view model's
        /// callback sets it, and outside elements can bind to it.
        /// </summary>
        public static readonly DependencyProperty SelectedFließwegProperty = DependencyProperty.Register("SelectedFließweg", typeof(IAusgelegterFließweg), typeof(PotableWaterVolumeFlowsControl), new PropertyMetadata(null));

        public IAusgelegterFließweg SelectedFließweg
        {
            get { return (IAusgelegterFließweg)GetValue(SelectedFließwegProperty); }
            set { SetValue(SelectedFließwegProperty, value); }
        }

        public static readonly DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register("AuslegungsErgebnis", typeof(ITrinkwasserAuslegungsErgebnis), typeof(PotableWaterVolumeFlowsControl), new PropertyMetadata(null, OnAuslegungsErgebnisChanged));

        private static void OnAuslegungsErgebnisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PotableWaterVolumeFlowsControl)d).UpdateView();
        }

        public ITrinkwasserAuslegungsErgebnis AuslegungsErgebnis
        {
            get { return (ITrinkwasserAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty); }
            set { SetValue(AuslegungsErgebnisProperty, value); }
        }

        /// <summary>
        /// The default is true. A change only triggers UpdateView, which does not read this value.
        /// </summary>
        public static readonly DependencyProperty IstErgebnisUpToDateProperty = DependencyProperty.Register("IstErgebnisUpToDate", typeof(bool), typeof(PotableWaterVolumeFlowsControl), new PropertyMetadata(true, OnIstErgebnisUpToDateChanged));

        private static void OnIstErgebnisUpToDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PotableWaterVolumeFlowsControl)d).UpdateView();
        }

        public bool IstErgebnisUpToDate
        {
            get { return (bool)GetValue(IstErgebnisUpToDateProperty); }
            set { SetValue(IstErgebnisUpToDateProperty, value); }
        }

        /// <summary>
        /// Nullable: UpdateView treats null the same as BetriebsFall.Auslegung, while any other
        /// operating case clears the view.
        /// </summary>
        public static readonly DependencyProperty BetriebsFallProperty = DependencyProperty.Register("BetriebsFall", typeof(BetriebsFall?), typeof(PotableWaterVolumeFlowsControl), new PropertyMetadata(null, OnBetriebsFallChanged));

        private static void OnBetriebsFallChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PotableWaterVolumeFlowsControl)d).UpdateView();
        }

        public BetriebsFall? BetriebsFall
        {
            get => ((BetriebsFall?)GetValue(BetriebsFallProperty));
            set => SetValue(BetriebsFallProperty, value);
        }

        private VolumenstromErgebnisViewModel _viewModel;

        public VolumenstromErgebnisViewModel ViewModel
        {
            get => _viewModel;
            // Both names are raised because NutzungsartenViewModel is derived from this field.
            set
            {
                _viewModel = value;
                OnPropertyChanged("ViewModel");
                OnPropertyChanged("NutzungsartenViewModel");
            }
        }

        /// <summary>
        /// Returns the same instance as ViewModel, seen through the interface. It is null whenever
        /// UpdateView found no result.
        /// </summary>
        public override INutzungsartenAnteileViewModel NutzungsartenViewModel => ViewModel;

        public PotableWaterVolumeFlowsControl()
        {
            // Must run first, because the grid fields styled below are created by the XAML load.
            InitializeComponent();
            SetErgebnisStyle(GridViewNutzungsArten);
            SetErgebnisStyle(GridViewVrVne);
            SetErgebnisStyle(GridViewVsVdVdea);
            SetErgebnisStyle(GridViewVhydrVausl);
        }

        /// <summary>
        /// Applies the shared result style, turns off user selection and keeps the grid from moving
        /// the current item of its source.
        /// </summary>
        private void SetErgebnisStyle(RadGridView gridView)
        {
            gridView.SetErgebnisStyle();
            gridView.CanUserSelect = false;
            gridView.IsSynchronizedWithCurrentItem = false;
            gridView.SelectionMode = System.Windows.Controls.SelectionMode.Single;
        }

        private void UpdateView()
        {            
            // Stays null unless every check below passes, so the grids are cleared rather than
            // left showing a stale result.
            VolumenstromErgebnisViewModel vm = null;

            var teilstrecke = Teilstrecke;
            // This needs three things: a TrinkwasserTeilstrecke, a design result, and either no
            // operating case or the design case. For example, a Teilstrecke of another subclass,
            // or a BetriebsFall other than Auslegung, leaves vm null.
            if (teilstrecke is TrinkwasserTeilstrecke trinkwasserTeilstrecke
                && AuslegungsErgebnis != null
                && (!BetriebsFall.HasValue || BetriebsFall == Teilstrecken.BetriebsFall.Auslegung))
            {
                // If the section's design case holds no DIN 1988 volume-flow result, vm stays
                // null.
                if (trinkwasserTeilstrecke.AuslegungsFall.TryGetErgebnis<ITeilstreckenVolumenstromNachDin1988>(out var volumenstromErgebnis))
                {
                    // Takes the first flow path of the largest consumer that runs through this
                    // section. It is null when there is no largest consumer or when no flow path
                    // contains the section.
                    var selectedFließweg = volumenstromErgebnis.GrößterVerbraucher != null
                        ? AuslegungsErgebnis.GetFließwege(volumenstromErgebnis.GrößterVerbraucher).FirstOrDefault(f => f.Teilstrecken.Contains(trinkwasserTeilstrecke))
                        : null;
                    // The lambda lets a selection made inside the view model write back to the
                    // SelectedFließweg dependency property.
                    vm = new VolumenstromErgebnisViewModel(volumenstromErgebnis, selectedFließweg, fw => { this.SelectedFließweg = fw; });
                }
            }

            ViewModel = vm;
        }

        private void GridViewVsVdVdea_OnRowLoaded(object sender, RowLoadedEventArgs e)
        {
            // Marks the sum volume-flow row with a light grey background and bold text. Because
            // rows are recycled, other rows keep whatever style they last had.
            if (e.Row.Item is VolumenstromAufteilungHelper item && item.VolumenstromArt == VolumenstromArt.SummenVolumenstrom)
            {
                e.Row.Background = new SolidColorBrush(Color.FromRgb(0xF1, 0xF1, 0xF1));
                e.Row.FontWeight = FontWeights.Bold;
            }
        }

        private void GridViewVhydrVausl_OnRowLoaded(object sender, RowLoadedEventArgs e)
        {
            // Same highlighting as above, applied to the design volume-flow row of this grid.
            if (e.Row.Item is VolumenstromAufteilungHelper item && item.VolumenstromArt == VolumenstromArt.AusgelegterVolumenstromVAusl)
            {
                e.Row.Background = new SolidColorBrush(Color.FromRgb(0xF1, 0xF1, 0xF1));
                e.Row.FontWeight = FontWeights.Bold;
            }
        }
    }
}
