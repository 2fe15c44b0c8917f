/*
 * Dialog for creating a usage unit, derived from TalrovelDialog. Its code-behind only loads the
 * markup and adds no state or logic of its own.
 */
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using System.Windows;
using System.Windows.Controls;


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Nutzungseinheiten
{
    /// <summary>
    /// Interaction logic for NeueNutzungseinheitDialog.xaml
    /// </summary>
    public partial class NeueNutzungseinheitDialog : Talrovel.Ui.Wpf.Dialogs.TalrovelDialog
    {
        public NeueNutzungseinheitDialog()
        {
            this.InitializeComponent();
        }
    }
}
