/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.FließwegDatenblatt
{
    /// <summary>
    /// Interaktionslogik für HeizungsFließwegDatenBlattControl.xaml
    /// </summary>
    public partial class HeizungsFließwegDatenBlattControl : UserControl
    {
        public HeizungsFließwegDatenBlattControl()
        {
            InitializeComponent();
        }
    }
}
