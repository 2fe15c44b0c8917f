/*
 * Responds to the trackball moving over the pressure-loss chart. It reads the x position of the
 * nearest scatter point, looks up the absolute loss of each of six kinds recorded at that position
 * in the view model, and writes the rounded hPa values and their labels back for display. The
 * control keeps no state of its own: all input and output go through the DataContext.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme
{
    /// <summary>
    /// Interaction logic for ZirkulationsKreisDruckverlaufDiagrammControl.xaml
    /// </summary>
    public partial class ZirkulationsKreisDruckverlaufDiagrammControl : UserControl
    {
        public ZirkulationsKreisDruckverlaufDiagrammControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the trackball in the XAML, so it runs as the pointer moves. When no data point
        /// is close, nothing is updated and the previous values stay shown.
        /// </summary>
        private void ChartTrackBallBehaviorOnTrackInfoUpdated(object sender, TrackBallInfoEventArgs e)
        {
            if (e.Context.ClosestDataPoint != null)
            {
                // The series must hold ScatterDataPoint items, and XValue is taken as the position
                // along the loop that is matched below.
                var xValue = (e.Context.ClosestDataPoint.DataPoint as Telerik.Charting.ScatterDataPoint).XValue;

                var viewModel = DataContext as DruckverlaufDiagrammViewModel;
                // Positions are matched within 0.001 rather than by equality, so 12.3456 still
                // finds an entry stored at 12.346. First requires every kind to have an entry at
                // every charted position; otherwise it throws.
                var druckverlustAus =
                    viewModel.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - xValue) < 0.001 && dv.DruckverlustArt == DruckverlustArt.AusApparaten).First();
                var druckverlustAusRohr =
                    viewModel.AbsoluteDruckverlusteAnPosition.Where(dv => Math.Abs(dv.Position - xValue) < 0.001 && dv.DruckverlustArt == DruckverlustArt.AusRohrreibung).First();
                var druckverlustAusEinzelwiderstand =
                    viewModel.AbsoluteDruckverlusteAnPosition.Where(
                        dv => Math.Abs(dv.Position - xValue) < 0.001 && dv.DruckverlustArt == DruckverlustArt.AusEinzelWiderständen)
                        .First();
                var druckverlustAusStromteiler =
                    viewModel.AbsoluteDruckverlusteAnPosition.Where(
                        dv => Math.Abs(dv.Position - xValue) < 0.001 && dv.DruckverlustArt == DruckverlustArt.AusStrömungsteilern)
                        .First();
                var druckverlustAusRückflussverhinderern =
                    viewModel.AbsoluteDruckverlusteAnPosition.Where(
                        dv => Math.Abs(dv.Position - xValue) < 0.001 && dv.DruckverlustArt == DruckverlustArt.AusRückflussverhinderern)
                        .First();
                // Regulating-valve results are stored in members that only
                // ZirkulationsKreisDruckverlaufDiagrammViewModel has, so the DataContext must be
                // that type for the casts below.
                var druckverlustAusReguliereinrichtungen =
                    viewModel.AbsoluteDruckverlusteAnPosition.Where(
                        dv => Math.Abs(dv.Position - xValue) < 0.001 && dv.DruckverlustArt == DruckverlustArt.AusReguliereinrichtungen)
                        .First();
                // Math.Round uses round-half-to-even by default, so a loss of 12.25 gives " 12.2
                // hPa". The leading space separates the value from its label.
                viewModel.DruckverlustAusApparatenAnPosition = $" {Math.Round(druckverlustAus.DruckVerlust, 1)} hPa";
                viewModel.DruckverlustAusApparatenAnPositionBeschreibung = "aus Apparaten:";
                viewModel.DruckverlustAusRohrreibungAnPosition = $" {Math.Round(druckverlustAusRohr.DruckVerlust, 1)} hPa";
                viewModel.DruckverlustAusRohrreibungAnPositionBeschreibung = "aus Rohrreibung:";
                viewModel.DruckverlustAusEinzelwiderständenAnPosition = $" {Math.Round(druckverlustAusEinzelwiderstand.DruckVerlust, 1)} hPa";
                viewModel.DruckverlustAusEinzelwiderständenAnPositionBeschreibung = "aus Einzelwiderständen:";
                viewModel.DruckVerlustAusStrömungsteilernAnPosition = $" {Math.Round(druckverlustAusStromteiler.DruckVerlust, 1)} hPa";
                viewModel.DruckVerlustAusStrömungsteilernAnPositionBeschreibung = "aus Strömungsteilern:";
                viewModel.DruckverlustAusRückflussverhinderernAnPosition =
                    $" {Math.Round(druckverlustAusRückflussverhinderern.DruckVerlust, 1)} hPa";
                viewModel.DruckVerlustAusRückflussverhinderernAnPositionBeschreibung = "aus Rückflussverhinderern:";
                (viewModel as ZirkulationsKreisDruckverlaufDiagrammViewModel).DruckverlustAusReguliereinrichtungenAnPosition = $" {Math.Round(druckverlustAusReguliereinrichtungen.DruckVerlust, 1)} hPa";
                (viewModel as ZirkulationsKreisDruckverlaufDiagrammViewModel).DruckverlustAusReguliereinrichtungenAnPositionBeschreibung = "aus Reguliereinrichtungen:";
            }
        }
    }
}
