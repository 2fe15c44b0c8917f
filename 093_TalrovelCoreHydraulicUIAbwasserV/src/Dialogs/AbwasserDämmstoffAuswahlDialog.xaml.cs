/*
 * Code-behind of the insulation selection dialog, which only loads its markup.
 */
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs;

public partial class AbwasserDämmstoffAuswahlDialog : TalrovelDialog
{
    public AbwasserDämmstoffAuswahlDialog()
    {
        InitializeComponent();
    }
}
