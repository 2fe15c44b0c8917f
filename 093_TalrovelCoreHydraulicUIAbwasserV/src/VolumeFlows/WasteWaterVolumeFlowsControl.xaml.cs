/*
 * Shows the flow results of one wastewater pipe section in three read-only grids. Changing
 * Teilstrecke, AuslegungsErgebnis, IstErgebnisUpToDate or AbwasserOptionsFactory calls UpdateView,
 * which builds a new view model from scratch. If an input is missing, or the section's medium is
 * WasserMitAbwasserImpfung, UpdateView sets the view model to null instead. The view model gets a
 * callback that writes SelectedFließweg, so a flow path chosen in the view leaves the control
 * through that property. Setting ViewModel raises notifications for both ViewModel and
 * NutzungsartenViewModel, which return the same object.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Common.Views.VolumeFlows;
using Talrovel.Ui.Wpf;
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Common.Domaintypes.Hydraulik;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.VolumeFlows
{
    /// <summary>
    /// Interaction logic for WasteWaterVolumeFlowsControl.xaml
    /// </summary>
    public partial class WasteWaterVolumeFlowsControl
    {
        /// <summary>
        /// Backing field for ViewModel; UpdateView sets it to null whenever the inputs are
        /// incomplete.
        /// </summary>
        private AbflussVolumenstromErgebnisViewModel _viewModel;

        #region Teilstrecke-DependencyProperty

        /// <summary>
        /// Each change of the section rebuilds the view model through OnTeilstreckeChanged; the
        /// default null leaves the grids without a view model.
        /// </summary>
        public static readonly DependencyProperty TeilstreckeProperty =
            DependencyProperty.Register("Teilstrecke", typeof(Teilstrecke), typeof(WasteWaterVolumeFlowsControl), new PropertyMetadata(null, OnTeilstreckeChanged));

        private static void OnTeilstreckeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WasteWaterVolumeFlowsControl)d;

            control.UpdateView();
        }

        public Teilstrecke Teilstrecke
        {
            get { return (Teilstrecke)GetValue(TeilstreckeProperty); }
            set { SetValue(TeilstreckeProperty, value); }
        }

        #endregion

        #region SelectedFließweg-DependencyProperty

        /// <summary>
        /// Has no change callback, so setting it never rebuilds the view; UpdateView hands the view
        /// model a delegate that assigns this property.
        /// </summary>
        public static readonly DependencyProperty SelectedFließwegProperty =
            DependencyProperty.Register("SelectedFließweg", typeof(IAusgelegterFließweg), typeof(WasteWaterVolumeFlowsControl), new PropertyMetadata(null));

        public IAusgelegterFließweg SelectedFließweg
        {
            get { return (IAusgelegterFließweg)GetValue(SelectedFließwegProperty); }
            set { SetValue(SelectedFließwegProperty, value); }
        }

        #endregion

        #region AuslegungsErgebnis-DependencyProperty

        public static readonly DependencyProperty AuslegungsErgebnisProperty =
            DependencyProperty.Register("AuslegungsErgebnis", typeof(IAbwasserAuslegungsErgebnis), typeof(WasteWaterVolumeFlowsControl), new PropertyMetadata(null, OnAuslegungsErgebnisChanged));

        private static void OnAuslegungsErgebnisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WasteWaterVolumeFlowsControl)d;

            control.UpdateView();
        }

        public IAbwasserAuslegungsErgebnis AuslegungsErgebnis
        {
            get { return (IAbwasserAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty); }
            set { SetValue(AuslegungsErgebnisProperty, value); }
        }

        #endregion

        #region IstErgebnisUpToDate-DependencyProperty

        /// <summary>
        /// Defaults to true; every change of the flag, in either direction, runs UpdateView.
        /// </summary>
        public static readonly DependencyProperty IstErgebnisUpToDateProperty =
            DependencyProperty.Register("IstErgebnisUpToDate", typeof(bool), typeof(WasteWaterVolumeFlowsControl), new PropertyMetadata(true, OnIstErgebnisUpToDateChanged));

        private static void OnIstErgebnisUpToDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WasteWaterVolumeFlowsControl)d;

            if (control != null)
                control.UpdateView();
        }

        public bool IstErgebnisUpToDate
        {
            get { return (bool)GetValue(IstErgebnisUpToDateProperty); }
            set { SetValue(IstErgebnisUpToDateProperty, value); }
        }

        #endregion



        #region AbwasserOptionsFactory-DependencyProperty

        /// <summary>
        /// The factory is invoked on every rebuild, so the options are not kept here, and only
        /// DimensioningOptions of its result is used.
        /// </summary>
        public static readonly DependencyProperty AbwasserOptionsFactoryProperty =
            DependencyProperty.Register("AbwasserOptionsFactory", typeof(Func<AbwasserOptionen>), typeof(WasteWaterVolumeFlowsControl), new PropertyMetadata(null, OnAbwasserOptionsFactoryChanged));

        private static void OnAbwasserOptionsFactoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WasteWaterVolumeFlowsControl)d;

            control.UpdateView();
        }

        public Func<AbwasserOptionen> AbwasserOptionsFactory
        {
            get { return (Func<AbwasserOptionen>)GetValue(AbwasserOptionsFactoryProperty); }
            set { SetValue(AbwasserOptionsFactoryProperty, value); }
        }

        #endregion




        /// <summary>
        /// Both names are raised because NutzungsartenViewModel returns this same object, so
        /// bindings to either one refresh.
        /// </summary>
        public AbflussVolumenstromErgebnisViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                OnPropertyChanged("ViewModel");
                OnPropertyChanged("NutzungsartenViewModel");
            }
        }

        /// <summary>
        /// Exposes the current view model through the interface declared by the base class, or null
        /// when there is none.
        /// </summary>
        public override INutzungsartenAnteileViewModel NutzungsartenViewModel
        {
            get { return ViewModel; }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the named grids that the styling
        /// calls use.
        /// </summary>
        public WasteWaterVolumeFlowsControl()
        {
            InitializeComponent();

            SetErgebnisStyle(GridViewGrößterVerbraucher);
            SetErgebnisStyle(GridViewAbflussKennzahlen);
            SetErgebnisStyle(GridViewQxx);
        }

        /// <summary>
        /// Applies the shared result style, then turns off user selection and current-item
        /// synchronisation, so clicking a row neither selects it nor moves a shared current item.
        /// </summary>
        private void SetErgebnisStyle(RadGridView gridView)
        {
            gridView.SetErgebnisStyle();
            gridView.CanUserSelect = false;
            gridView.IsSynchronizedWithCurrentItem = false;
            gridView.SelectionMode = System.Windows.Controls.SelectionMode.Single;
        }

        /// <summary>
        /// Starts from null and only replaces it when every precondition below holds, so any
        /// missing input clears the view.
        /// </summary>
        private void UpdateView()
        {
            AbflussVolumenstromErgebnisViewModel viewModel = null;

            // The as cast yields null for sections that are not AbwasserTeilstrecke, and those
            // sections fall through to the null view model.
            var teilstrecke = Teilstrecke as AbwasserTeilstrecke;
            if (teilstrecke != null && AbwasserOptionsFactory != null && AuslegungsErgebnis != null && teilstrecke.Medium != Medium.WasserMitAbwasserImpfung)
            {
                var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();

                // Keeps the flow paths whose drainage object equals the largest one, then takes
                // the first that passes through this section. Example: if two paths share that
                // object but only the second contains this section, the second is chosen. The
                // result is null when there is no largest object or no match.
                var fliessweg = abwasserDaten.GrößtesEntwässerungsObjekt != null ? AuslegungsErgebnis.Fließwege.Where(f => f.TryGetEntwässerungsObjekt() == abwasserDaten.GrößtesEntwässerungsObjekt).FirstOrDefault(f => f.Teilstrecken.Contains(teilstrecke)) : null;

                // The lambda captures this control, so the view model can set SelectedFließweg
                // later, for example after the user picks a flow path.
                viewModel = new AbflussVolumenstromErgebnisViewModel(teilstrecke, fliessweg, AbwasserOptionsFactory().DimensioningOptions, fw => { SelectedFließweg = fw; });

            }

            // Also assigned when null, so a result left over from the previous section is cleared.
            ViewModel = viewModel;
        }

        /// <summary>
        /// Highlights the total (Gesamtvolumenstrom) row of the flow split with a light grey background and bold
        /// text; the handler does not change other rows.
        /// </summary>
        private void GridViewQxx_OnRowLoaded(object sender, RowLoadedEventArgs e)
        {
            var item = e.Row.Item as VolumenstromAufteilungHelper;
            if (item != null && item.VolumenstromArt == VolumenstromArt.Gesamtvolumenstrom)
            {
                e.Row.Background = new SolidColorBrush(Color.FromRgb(241, 241, 241));
                e.Row.FontWeight = FontWeights.Bold;
            }
        }
    }
}
