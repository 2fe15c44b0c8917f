/*
 * Code-behind of the wizard page for material configuration. Its constructor only builds the
 * elements defined in its markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
    /// <summary>
    /// Interaction logic for MaterialkonfigurationPage.xaml
    /// </summary>
    public partial class MaterialkonfigurationPage : UserControl
    {
        public MaterialkonfigurationPage()
        {
            InitializeComponent();
        }
    }
}
