/*
 * Plots the temperature curve with reference lines, highlights the X range of selected pipe
 * sections, fills hover readouts in the view model and sends a clicked section's component ids to
 * the selection service. Section ranges and hit-testing rely on the view model's pairs of section
 * and curve point (TemperaturKurveMitTeilstreckendaten). Handlers read the view model from
 * DataContext and return early while it is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using Microsoft.Practices.Unity;
using Telerik.Charting;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme
{
    /// <summary>
    /// Interaktionslogik für ZapfprofilNachStagnationControl.xaml
    /// </summary>
    public partial class ZapfprofilNachStagnationControl : UserControl
    {
        /// <summary>
        /// Selection service factory used on chart clicks; it is assigned only through
        /// DeprecatedInit.
        /// </summary>
        private Func<IComponentSelectionService> _componentSelectionServiceFactory;

        /// <summary>
        /// Unity builds the control through this constructor, which leaves DataContext unset, so
        /// the view model stays null until it is assigned elsewhere.
        /// </summary>
        [InjectionConstructor]
        public ZapfprofilNachStagnationControl()
        {
            InitializeComponent();
        }

        public void DeprecatedInit(Func<IComponentSelectionService> componentSelectionServiceFactory)
        {
            _componentSelectionServiceFactory = componentSelectionServiceFactory;
        }

        public ZapfprofilNachStagnationControl(ZapfprofilNachStagnationViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }

        private void ChartTrackBallBehaviorOnTrackInfoUpdated(object sender, TrackBallInfoEventArgs e)
        {
            // Keeps only the temperature curve in the trackball info. ToList copies the matches
            // first, because removing items from the collection while enumerating it would throw.
            foreach(var dataPointInfo in e.Context.DataPointInfos.Where(dataPointInfo => dataPointInfo.Series.Name != "TemperaturKurve").ToList())
            {
                e.Context.DataPointInfos.Remove(dataPointInfo);
            }

            
            if (e.Context.ClosestDataPoint == null || e.Context.ClosestDataPoint.Series.Name != "TemperaturKurve") { return; }
            
            var dataPointHelper = (WertePaar)e.Context.ClosestDataPoint.DataPoint.DataItem;
            // The time is rounded up and the temperature to the nearest whole number, so a point
            // (12.3, 41.6) shows "13" and "42".
            ViewModel.Zeit = Math.Ceiling(dataPointHelper.X).ToString();
            ViewModel.Temperatur = Math.Round(dataPointHelper.Y, 0).ToString();

            // Finds the section by exact X equality. If no pair matches, the default pair has a
            // null Key.
            var temperaturKurveMitTeilstreckendatenTeilstrecke = ViewModel.TemperaturKurveMitTeilstreckendaten.FirstOrDefault(t => t.Value.X == dataPointHelper.X);
            if (temperaturKurveMitTeilstreckendatenTeilstrecke.Key == null)
            {
                ViewModel.Teilstreckennummer = string.Empty;
                return;
            }
            ViewModel.Teilstreckennummer = "Teilstrecke: " +  temperaturKurveMitTeilstreckendatenTeilstrecke.Key.Merkmale.TeilstreckenNummer;
        }

        public void OnSelectedTeilstreckenChanged(IEnumerable<Teilstrecke> selectedTeilstrecken)
        {
            if (this.ViewModel != null)
            {
                SetTemperaturKurvendaten(selectedTeilstrecken);
            }
        }

        private ZapfprofilNachStagnationViewModel ViewModel => this.DataContext as ZapfprofilNachStagnationViewModel;

        /// <summary>
        /// Draws the highlight as a rectangle across the full height of the chart. Sections at X 10
        /// and 25 give the points (10,YMax), (25,YMax), (25,0) and (10,0). Each section that
        /// matches replaces ItemsSource, so only the last one stays highlighted.
        /// </summary>
        private void SetTemperaturKurvendaten(IEnumerable<Teilstrecke> selectedTeilstrecken)
        {
            // Clearing first removes the old highlight when no section is selected or none
            // matches.
            TemperaturVerlaufChart.Series[0].ItemsSource = null;
            foreach (var teilstrecke in selectedTeilstrecken)
            {
                if (ViewModel.TemperaturKurveMitTeilstreckendaten != null)
                {
                    var selectedTeilstreckensections = ViewModel.TemperaturKurveMitTeilstreckendaten.Where(t => t.Key == teilstrecke);
                    if (selectedTeilstreckensections.Any())
                    {
                        var minX = selectedTeilstreckensections.Min(sp => sp.Value.X);
                        var maxX = selectedTeilstreckensections.Max(sp => sp.Value.X);

                        var p1 = new WertePaar(minX, ViewModel.YMax);
                        var p2 = new WertePaar(maxX, ViewModel.YMax);
                        var p3 = new WertePaar(maxX, 0);
                        var p4 = new WertePaar(minX, 0);
                        ViewModel.SelectedTeilstreckeSection = new List<WertePaar>() { p1, p2, p3, p4 };
                        TemperaturVerlaufChart.Series[0].ItemsSource = ViewModel.SelectedTeilstreckeSection;
                    }
                }
            }
            this.UpdateLayout();
        }

        private void TemperaturVerlaufChart_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (ViewModel?.TemperaturKurveMitTeilstreckendaten == null){ return; }

            var point = e.GetPosition(this.TemperaturVerlaufChart);
            // Converts the mouse position to chart data coordinates. FirstValue is the X value.
            var tuple = this.TemperaturVerlaufChart.ConvertPointToData(point);


            // Splits the pairs into those strictly left and strictly right of the click. A pair
            // exactly at the click X is in neither list.
            var firstList = ViewModel.TemperaturKurveMitTeilstreckendaten.Where(a => (double)tuple.FirstValue > a.Value.X).ToList();
            var secondList = ViewModel.TemperaturKurveMitTeilstreckendaten.Where(a => (double)tuple.FirstValue < a.Value.X).ToList();

            Teilstrecke selectedtTeilstrecke = null;

            if (secondList.Any())
            {
                selectedtTeilstrecke = secondList.First().Key;
            }

            // The left match overrides the right one, so the nearest earlier point in list order
            // wins. With points at X 0, 5 and 10, a click at 7 picks the section at 5, and a click
            // at -1 picks the section at 0.
            if (firstList.Any())
            {
                selectedtTeilstrecke = firstList.Last().Key;
            }

            if (selectedtTeilstrecke != null)
            {
                // Generated components and components without an ObjectId are left out of the
                // selection.
                var selectedBauteileObjectIds = selectedtTeilstrecke.Bauteile.Where(b => !b.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.ObjectId)).Select(b => b.ObjectId).ToArray();
                _componentSelectionServiceFactory().SetSelectedHandles(selectedBauteileObjectIds, true);
            }
        }
    }
}
