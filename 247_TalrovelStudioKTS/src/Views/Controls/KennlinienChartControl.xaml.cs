/*
 * Code-behind for the pump curve chart, whose axes and spline series are all defined in markup.
 */
namespace Talrovel.Studio.KTS.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für KennlinienChartControl.xaml
    /// </summary>
    public partial class KennlinienChartControl
    {
        public KennlinienChartControl()
        {
            InitializeComponent();
        }
    }
}
