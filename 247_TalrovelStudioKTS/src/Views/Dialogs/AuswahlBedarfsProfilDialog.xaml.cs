/*
 * Yes/no dialog about the demand profile; its two buttons bind to OkCommand and CancelCommand of
 * an AuswahlBedarfsProfilViewModel.
 */
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.KTS.ViewModels.Dialogs;

namespace Talrovel.Studio.KTS.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for AuswahlBedarfsProfilDialog.xaml
    /// </summary>
    public partial class AuswahlBedarfsProfilDialog : TalrovelDialog
    {
        public AuswahlBedarfsProfilDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the markup exists before DataContext is set.
        /// </summary>
        public AuswahlBedarfsProfilDialog(AuswahlBedarfsProfilViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Gibt das ViewModel zurück.
        /// </summary>
        public AuswahlBedarfsProfilViewModel ViewModel => (AuswahlBedarfsProfilViewModel)DataContext;
    }
}
