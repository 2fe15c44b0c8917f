/*
 * Code-behind that connects a Telerik chart to its view model. Whenever the DataContext changes,
 * it gives the view model a chart palette from the resources. Trackball updates send the X value
 * of the nearest data point to the view model for tooltip data. A mouse press turns the click
 * position into chart data, and the view model maps its first value to a Teilstrecke to select.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme
{
    /// <summary>
    /// Interaction logic for EntnahmeFließwegDruckVerlaufControl.xaml
    /// </summary>
    public partial class EntnahmeFließwegDruckVerlaufControl : UserControl
    {
        /// <summary>
        /// A direct cast, so a DataContext of another type throws, while a null DataContext yields
        /// null.
        /// </summary>
        private EntnahmeFließwegDruckVerlaufViewModel ViewModel =>
            (EntnahmeFließwegDruckVerlaufViewModel)DataContext;

        public EntnahmeFließwegDruckVerlaufControl()
        {
            InitializeComponent();
            DataContextChanged += EntnahmeFließwegDruckVerlaufControl_DataContextChanged;
        }

        private void EntnahmeFließwegDruckVerlaufControl_DataContextChanged(object sender,
            DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel != null)
            {
                // TryFindResource returns null when the key is not found, so the palette can end
                // up null.
                ViewModel.ChartPalette =
                    (ChartPalette)TryFindResource("TalrovelPalette2022");
            }
        }

        private void ChartTrackBallBehaviorOnTrackInfoUpdated(object sender,
            TrackBallInfoEventArgs e)
        {
            var closestDataPoint = e.Context.ClosestDataPoint;

            if (!(closestDataPoint is null))
            {
                // The cast assumes scatter data points and throws for any other point type.
                var xValueDataPoint = ((Telerik.Charting.ScatterDataPoint)closestDataPoint.DataPoint).XValue;

                ViewModel.UpdateTooltipData(xValueDataPoint);
            }
        }

        private void DruckverlaufDiagramm_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Selection is optional, so without a delegate the press does nothing.
            if (ViewModel.SetSelectedTeilstrecke == null)
            {
                return;
            }

            var point = e.GetPosition(DruckverlaufDiagramm);
            var dataTuple = DruckverlaufDiagramm.ConvertPointToData(point);

            var teilstrecke = ViewModel.TryGetTeilstreckeFromXvalue((double)dataTuple.FirstValue);

            // A null result means no Teilstrecke matches the clicked X value, so the selection is
            // left as it is.
            if (teilstrecke != null)
            {
                ViewModel.SetSelectedTeilstrecke(teilstrecke);
            }
        }
    }
}
