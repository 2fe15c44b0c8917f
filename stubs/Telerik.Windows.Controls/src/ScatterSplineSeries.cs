// Stand-in for Telerik UI for WPF: the spline scatter series that KTS's pump-curve chart declares.
// Like the other series of this stand-in it only holds its axis and draws nothing of its own.
namespace Telerik.Windows.Controls.ChartView
{
    public class ScatterSplineSeries : CartesianSeries
    {
    }
}
