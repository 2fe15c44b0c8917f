/*
 * Code-behind of the text and line optimisation options control; the constructor only builds the
 * layout defined in its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für TexteLinienOptimierungsOptionenControl.xaml
    /// </summary>
    public partial class TexteLinienOptimierungsOptionenControl : UserControl
    {
        public TexteLinienOptimierungsOptionenControl()
        {
            InitializeComponent();
        }
    }
}
