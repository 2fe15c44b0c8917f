/*
 * Code-behind of the wizard page for rainwater options. Its constructor only builds the elements
 * defined in its markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
    /// <summary>
    /// Interaction logic for RegenwasserOptionenPage.xaml
    /// </summary>
    public partial class RegenwasserOptionenPage : UserControl
    {
        public RegenwasserOptionenPage()
        {
            InitializeComponent();
        }
    }
}
