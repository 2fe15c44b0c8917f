/*
 * Code-behind of the wizard page for usage types. It contains no logic of its own. Everything the
 * page shows and does is declared in its markup, and the constructor only builds it.
 */
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
    /// <summary>
    /// Interaction logic for NutzungsartenPage.xaml
    /// </summary>
    public partial class NutzungsartenPage : UserControl
    {
        public NutzungsartenPage()
        {
            // InitializeComponent must come first in any constructor code, because it creates the
            // named elements. Code reaching them earlier would find them null.
            InitializeComponent();
        }
    }
}
