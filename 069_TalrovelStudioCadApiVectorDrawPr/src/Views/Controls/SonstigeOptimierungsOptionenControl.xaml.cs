/*
 * Code-behind of the miscellaneous optimisation options control; the constructor only builds the
 * layout defined in its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für SonstigeOptimierungsOptionenControl.xaml
    /// </summary>
    public partial class SonstigeOptimierungsOptionenControl : UserControl
    {
        public SonstigeOptimierungsOptionenControl()
        {
            InitializeComponent();
        }
    }
}
