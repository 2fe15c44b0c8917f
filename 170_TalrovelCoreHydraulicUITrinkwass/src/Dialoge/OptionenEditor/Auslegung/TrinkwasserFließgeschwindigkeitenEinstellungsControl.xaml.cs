/*
 * Option control for the flow-velocity design settings. Its code-behind only loads the markup and
 * adds no state or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
    /// <summary>
    /// Interaction logic for TrinkwasserFließgeschwindigkeitenEinstellungsControl.xaml
    /// </summary>
    public partial class TrinkwasserFließgeschwindigkeitenEinstellungsControl : UserControl
    {
        public TrinkwasserFließgeschwindigkeitenEinstellungsControl()
        {
            this.InitializeComponent();
        }
    }
}
