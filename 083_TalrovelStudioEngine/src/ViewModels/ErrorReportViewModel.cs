/*
 * Backs an error dialog with two commands: ignore closes the dialog, terminate shuts down the
 * whole WPF application. The error text is a bindable property that notifies only on a real
 * change. The constructor stores the injected project, support, folder, status bar and message box
 * services in read-only fields and wires both commands.
 */
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows.Input;
using Talrovel.Common.UiServices;

namespace Talrovel.Studio.Engine.ViewModels
{
    /// <summary>
    /// ErrorReportViewModel
    /// </summary>
    public class ErrorReportViewModel : Talrovel.Ui.Wpf.ViewModels.TalrovelDialogViewModel
    {
        private const string MailAdressForErrorReports = "qc@vendor.example";
        private string _errorMessage;

        /// <summary>
        /// Set once in the constructor; the commands shown here use none of these services.
        /// </summary>
        readonly IProjectServices _projectServices;
        readonly SupportInfos _supportInfos;
        readonly IApplicationFolders _applicationFolders;
        readonly IStatusBar _statusBar;
        readonly IMessageBox _messageBox;

        public ICommand TerminateCommand { get; set; }
        public ICommand IgnoreCommand { get; set; }

        /// <summary>
        /// ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                // Comparing first avoids a change notice, and a UI refresh, when the same message
                // is assigned again.
                if (_errorMessage != value)
                {
                    _errorMessage = value;
                    OnPropertyChanged("ErrorMessage");
                }
            }
        }

        public ErrorReportViewModel(IProjectServices projectServices, SupportInfos supportInfos, IApplicationFolders applicationFolders,
            IStatusBar statusBar, IMessageBox messageBox)
        {
            IgnoreCommand = new DelegateCommand(OnIgnore);
            TerminateCommand = new DelegateCommand(OnTerminate);
            _statusBar = statusBar;
            _messageBox = messageBox;
            _applicationFolders = applicationFolders;
            _projectServices = projectServices;
            _supportInfos = supportInfos;
        }

        /// <summary>
        /// CloseAction closes this dialog and leaves the application running.
        /// </summary>
        private void OnIgnore()
        {
            CloseAction();
        }

        /// <summary>
        /// Shutdown ends the whole WPF application, not only this dialog.
        /// </summary>
        private void OnTerminate()
        {
            Application.Current.Shutdown();
        }
    }
}
