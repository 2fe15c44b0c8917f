/*
 * Code-behind of the drawing settings optimisation options control; the constructor only builds
 * the layout defined in its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für ZeichnungsEinstellungenOptimierungsOptionenControl.xaml
    /// </summary>
    public partial class ZeichnungsEinstellungenOptimierungsOptionenControl : UserControl
    {
        public ZeichnungsEinstellungenOptimierungsOptionenControl()
        {
            InitializeComponent();
        }
    }
}
