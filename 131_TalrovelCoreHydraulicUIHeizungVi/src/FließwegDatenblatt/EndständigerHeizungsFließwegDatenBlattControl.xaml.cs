/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent to load the
 * XAML-declared content.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.FließwegDatenblatt
{
    /// <summary>
    /// Interaktionslogik für EndständigerHeizungsFließwegDatenBlattControl.xaml
    /// </summary>
    public partial class EndständigerHeizungsFließwegDatenBlattControl : UserControl
    {
        public EndständigerHeizungsFließwegDatenBlattControl()
        {
            InitializeComponent();
        }
    }
}
