/*
 * Wizard page for the calculation flow option; the code-behind only loads its XAML, so layout and
 * bindings come from there and the DataContext it receives.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options
{
    /// <summary>
    /// Interaktionslogik für BerechnungsDurchflussPage.xaml
    /// </summary>
    public partial class BerechnungsDurchflussPage : UserControl
    {
        public BerechnungsDurchflussPage()
        {
            InitializeComponent();
        }
    }
}
