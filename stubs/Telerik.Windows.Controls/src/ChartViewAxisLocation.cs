// Stand-in for Telerik UI for WPF: the side of the plot area on which a vertical chart axis stands.
namespace Telerik.Charting
{
    public enum AxisHorizontalLocation
    {
        Left,
        Right
    }
}
