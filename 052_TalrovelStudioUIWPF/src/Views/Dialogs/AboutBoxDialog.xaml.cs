/*
 * About dialog whose support link, instead of navigating, opens a MAPI send-mail dialog. The mail
 * is addressed to the support address and its body holds the user information from the view model.
 */
using System;
using System.Windows.Navigation;
using Talrovel.Studio.Engine.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs
{
    public partial class AboutBoxDialog
    {
        #region Constructors (1) 

        public AboutBoxDialog()
        {
            InitializeComponent();
        }

        public AboutBoxDialog(AboutBoxViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        #endregion Constructors 

        #region Properties (1) 

        public AboutBoxViewModel ViewModel
        {
            // Throws InvalidCastException if DataContext is not an AboutBoxViewModel. After the
            // parameterless constructor it returns null, and the link handler then fails.
            get { return (AboutBoxViewModel)DataContext; }
        }
        #endregion Properties 

        #region Methods (1) 

        // Private Methods (1) 

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Common.MapiMailMessage mapiMailMessage = new Common.MapiMailMessage();
            mapiMailMessage.AddRecipientTo(ViewModel.ApplicationInfo.SupportMailAdress);
            mapiMailMessage.ShowSendMailDialog($"Support", "Folgende Daten werden an den Support übermittelt:"+ Environment.NewLine+ViewModel.SupportInfos.UserInformation);

        }

        #endregion Methods 
    }
}
