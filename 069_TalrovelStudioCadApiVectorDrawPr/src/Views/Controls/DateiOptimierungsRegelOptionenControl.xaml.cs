/*
 * Code-behind of the file optimisation options control; the constructor only builds the layout
 * defined in its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für DateiOptimierungsRegelOptionenControl.xaml
    /// </summary>
    public partial class DateiOptimierungsRegelOptionenControl : UserControl
    {
        public DateiOptimierungsRegelOptionenControl()
        {
            InitializeComponent();
        }
    }
}
