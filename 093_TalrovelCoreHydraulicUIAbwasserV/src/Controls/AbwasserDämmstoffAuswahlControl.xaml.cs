/*
 * Code-behind for a WPF user control; its layout and bindings come from its XAML, which the
 * constructor loads.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für AbwasserDämmstoffAuswahlControl.xaml
    /// </summary>
    public partial class AbwasserDämmstoffAuswahlControl : UserControl
    {
        public AbwasserDämmstoffAuswahlControl()
        {
            InitializeComponent();
        }
    }
}
