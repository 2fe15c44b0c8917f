/*
 * Code-behind for a WPF user control whose constructor only loads its XAML through
 * InitializeComponent; this part declares no other members.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor.Auslegung
{
    /// <summary>
    /// Interaktionslogik für HeizungsFließgeschwindigkeitenEinstellungsControl.xaml
    /// </summary>
    public partial class HeizungsFließgeschwindigkeitenEinstellungsControl : UserControl
    {
        public HeizungsFließgeschwindigkeitenEinstellungsControl()
        {
            InitializeComponent();
        }
    }
}
