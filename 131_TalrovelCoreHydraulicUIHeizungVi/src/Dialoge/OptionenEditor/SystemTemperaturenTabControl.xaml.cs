/*
 * Code-behind for a WPF user control that declares only a constructor, whose single step is
 * loading the XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für SystemTemperaturenTabControl.xaml
    /// </summary>
    public partial class SystemTemperaturenTabControl : UserControl
    {
        public SystemTemperaturenTabControl()
        {
            InitializeComponent();
        }
    }
}
