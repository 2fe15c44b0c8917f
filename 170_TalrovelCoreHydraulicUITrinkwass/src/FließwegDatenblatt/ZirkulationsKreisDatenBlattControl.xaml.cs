/*
 * Code-behind for the circulation-circuit data sheet; it only loads its XAML, which defines layout
 * and bindings.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.FließwegDatenblatt
{
    /// <summary>
    /// Interaktionslogik für ZirkulationsKreisDatenBlattControl.xaml
    /// </summary>
    public partial class ZirkulationsKreisDatenBlattControl : UserControl
    {
        public ZirkulationsKreisDatenBlattControl()
        {
            InitializeComponent();
        }
    }
}
