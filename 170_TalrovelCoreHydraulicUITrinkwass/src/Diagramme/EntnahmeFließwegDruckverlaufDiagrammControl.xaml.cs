/*
 * Updates the pressure-loss readout whenever the chart trackball moves. The handler reads the X
 * position of the data point nearest the cursor. It then finds, for each loss category, the
 * absolute loss entry at that position in the view model's list. Each value is rounded, written as
 * text with its label, and stored back on the view model for display. Two categories are written
 * through the Entnahme-specific view model type, and the other five through the base
 * DruckverlaufDiagrammViewModel.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme
{
    /// <summary>
    /// Interaction logic for EntnahmeFließwegDruckverlaufDiagrammControl.xaml
    /// </summary>
    public partial class EntnahmeFließwegDruckverlaufDiagrammControl : UserControl
    {
        public EntnahmeFließwegDruckverlaufDiagrammControl()
        {
            InitializeComponent();
        }

        private void ChartTrackBallBehaviorOnTrackInfoUpdated(object sender, Telerik.Windows.Controls.ChartView.TrackBallInfoEventArgs e)
        {
            // If no point is close to the cursor, nothing is written, so the readout keeps the
            // values from the last update.
            if (e.Context.ClosestDataPoint != null)
            {
                // The plotted points must be ScatterDataPoint, because any other type becomes null
                // here and then fails on XValue.
                var position = (e.Context.ClosestDataPoint.DataPoint as Telerik.Charting.ScatterDataPoint).XValue;

                var vm = this.DataContext as DruckverlaufDiagrammViewModel;


                // Positions are doubles, so they are matched within 0.001 instead of tested for
                // equality: a cursor X of 12.3456 matches an entry at 12.3460. First throws if a
                // category has no entry at that position, so the list must hold all seven
                // categories at every plotted X.
                var druckverlustAusGeodHöheAnPosition = vm.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.DruckverlustAusGeodHöhe).First();
                var druckverlustAusHauswasserzählerAnPosition = vm.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.DruckverlustAusHauswasserzähler).First();
                var druckverlustAusApparatenAnPosition = vm.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.DruckverlustAusApparaten).First();
                var druckverlustAusRohrreibungAnPosition = vm.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.DruckverlustAusRohrreibung).First();
                var druckverlustAusEinzelwiderständenAnPosition = vm.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.DruckverlustAusEinzelwiderständen).First();
                var druckverlustAusStrömungsteilernAnPosition = vm.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.DruckverlustAusStrömungsteilern).First();
                var druckverlustAusRückflussverhinderernAnPosition = vm.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.DruckverlustAusRückflussverhinderern).First();

                (vm as EntnahmeFließwegDruckverlaufDiagrammViewModel).DruckverlustAusGeodHöheAnPosition = $" {Math.Round(druckverlustAusGeodHöheAnPosition.DruckVerlust, 0)} hPa";
                (vm as EntnahmeFließwegDruckverlaufDiagrammViewModel).DruckverlustAusGeodHöheAnPositionBeschreibung = $"aus geod. Höhe:";

                (vm as EntnahmeFließwegDruckverlaufDiagrammViewModel).DruckverlustAusHauswasserzählerAnPosition = $" {Math.Round(druckverlustAusHauswasserzählerAnPosition.DruckVerlust, 0)} hPa";
                (vm as EntnahmeFließwegDruckverlaufDiagrammViewModel).DruckverlustAusHauswasserzählerAnPositionBeschreibung = $"aus Hauswasserzähler:";

                // The remaining five categories are set on the base view model type and need no
                // cast.
                vm.DruckverlustAusApparatenAnPosition = $" {Math.Round(druckverlustAusApparatenAnPosition.DruckVerlust, 0)} hPa";
                vm.DruckverlustAusApparatenAnPositionBeschreibung = $"aus Apparaten:";

                vm.DruckverlustAusRohrreibungAnPosition = $" {Math.Round(druckverlustAusRohrreibungAnPosition.DruckVerlust, 0)} hPa";
                vm.DruckverlustAusRohrreibungAnPositionBeschreibung = $"aus Rohrreibung:";

                vm.DruckverlustAusEinzelwiderständenAnPosition = $" {Math.Round(druckverlustAusEinzelwiderständenAnPosition.DruckVerlust, 0)} hPa";
                vm.DruckverlustAusEinzelwiderständenAnPositionBeschreibung = $"aus Einzelwiderständen:";

                vm.DruckVerlustAusStrömungsteilernAnPosition = $" {Math.Round(druckverlustAusStrömungsteilernAnPosition.DruckVerlust, 0)} hPa";
                vm.DruckVerlustAusStrömungsteilernAnPositionBeschreibung = $"aus Strömungsteilern:";

                vm.DruckverlustAusRückflussverhinderernAnPosition = $" {Math.Round(druckverlustAusRückflussverhinderernAnPosition.DruckVerlust, 0)} hPa";
                vm.DruckVerlustAusRückflussverhinderernAnPositionBeschreibung = $"aus Rückflussverhinderern:";
            }
        }
    }
}
