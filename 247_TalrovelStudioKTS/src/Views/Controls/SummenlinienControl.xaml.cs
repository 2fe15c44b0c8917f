/*
 * Code-behind for a group box that only wraps SummenlinienChartControl under a bold heading.
 */
namespace Talrovel.Studio.KTS.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für SummenlinienControl.xaml
    /// </summary>
    public partial class SummenlinienControl
    {
        public SummenlinienControl()
        {
            InitializeComponent();
        }
    }
}
