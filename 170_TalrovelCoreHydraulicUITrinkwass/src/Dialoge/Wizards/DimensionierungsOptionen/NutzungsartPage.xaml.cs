/*
 * Code-behind with no logic: the constructor only builds the XAML-defined page through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.DimensionierungsOptionen
{
    /// <summary>
    /// Interaction logic for NutzungsartPage.xaml
    /// </summary>
    public partial class NutzungsartPage : UserControl
    {
        public NutzungsartPage()
        {
            InitializeComponent();
        }
    }
}
