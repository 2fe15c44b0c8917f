/*
 * Code-behind for a WPF user control that declares nothing beyond a constructor calling
 * InitializeComponent.
 */
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor.Auslegung
{
    /// <summary>
    /// Interaktionslogik für HeizungsFließgeschwindigkeitenOptionenControl.xaml
    /// </summary>
    public partial class HeizungsFließgeschwindigkeitenOptionenControl : UserControl
    {
        public HeizungsFließgeschwindigkeitenOptionenControl()
        {
            // InitializeComponent has to run first in the constructor, because the elements named
            // in the XAML stay null until the markup is loaded.
            InitializeComponent();
        }
    }
}
