/*
 * Code-behind of the wizard page for gravity drainage options. Its constructor only builds the
 * elements defined in its markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
    /// <summary>
    /// Interaction logic for FreispiegelOptionenPage.xaml
    /// </summary>
    public partial class FreispiegelOptionenPage : UserControl
    {
        public FreispiegelOptionenPage()
        {
            InitializeComponent();
        }
    }
}
