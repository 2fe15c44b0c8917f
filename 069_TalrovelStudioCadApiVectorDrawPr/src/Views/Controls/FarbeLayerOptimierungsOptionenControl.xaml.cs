/*
 * Code-behind of the colour and layer optimisation options control; the constructor only builds
 * the layout defined in its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für FarbeLayerOptimierungsOptionenControl.xaml
    /// </summary>
    public partial class FarbeLayerOptimierungsOptionenControl : UserControl
    {
        public FarbeLayerOptimierungsOptionenControl()
        {
            InitializeComponent();
        }
    }
}
