/*
 * Window that binds to itself to show product name, ID and version from the default installation
 * instance and closes through a bound command. Each property asks for the installation again on
 * every read.
 */
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.Installation;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Common.WpfTelerik.Dialogs
{
    /// <summary>
    /// Interaction logic for AppInfoDialog.xaml
    /// </summary>
    public partial class AppInfoDialog : TalrovelWindow
    {
        public ICommand CloseCommand { get; set; }
        public AppInfoDialog()
        {
            InitializeComponent();
            // Binding to itself lets the XAML reach CloseCommand and the product properties
            // directly.
            DataContext = this;
            this.CloseCommand = new DelegateCommand(CloseDialog);
        }

        private void CloseDialog()
        {
            this.Close();
        }

        public string CalHydraDisplayName => Installations.GetDefaultInstance(true).ProductId;

        public string CalHydraId => Installations.GetDefaultInstance(true).ProductId;

        public string CalHydraVersion => Installations.GetDefaultInstance(true).Version;
    }

}
