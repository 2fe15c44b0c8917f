/*
 * Code-behind that only calls InitializeComponent to build the page from its XAML; it adds no
 * state or behavior.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.DimensionierungsOptionen
{
    /// <summary>
    /// Interaction logic for RohrdefinitionenKompaktPage.xaml
    /// </summary>
    public partial class RohrdefinitionenKompaktPage : UserControl
    {
        public RohrdefinitionenKompaktPage()
        {
            InitializeComponent();
        }
    }
}
