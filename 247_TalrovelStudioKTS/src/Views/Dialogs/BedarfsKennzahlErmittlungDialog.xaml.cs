/*
 * Dialog for entering flat and person counts for a selected station; markup bindings route these
 * inputs and the accept button to a BedarfsKennzahlErmittlungViewModel.
 */
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.KTS.ViewModels.Dialogs;

namespace Talrovel.Studio.KTS.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for BedarfsKennzahlErmittlungDialog.xaml
    /// </summary>
    public partial class BedarfsKennzahlErmittlungDialog : TalrovelDialog
    {
        public BedarfsKennzahlErmittlungDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the bindings exist before DataContext is
        /// set.
        /// </summary>
        public BedarfsKennzahlErmittlungDialog(BedarfsKennzahlErmittlungViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Gibt das ViewModel zurück.
        /// </summary>
        public BedarfsKennzahlErmittlungViewModel ViewModel => (BedarfsKennzahlErmittlungViewModel)DataContext;
    }
}
