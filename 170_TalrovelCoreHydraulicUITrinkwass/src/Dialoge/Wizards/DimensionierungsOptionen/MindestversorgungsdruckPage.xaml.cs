/*
 * Code-behind that only loads the page's XAML through InitializeComponent; it holds no state or
 * logic of its own.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.DimensionierungsOptionen
{
    /// <summary>
    /// Interaction logic for MindestversorgungsdruckPage.xaml
    /// </summary>
    public partial class MindestversorgungsdruckPage : UserControl
    {
        public MindestversorgungsdruckPage()
        {
            InitializeComponent();
        }
    }
}
