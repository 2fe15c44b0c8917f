/*
 * Wraps a SeitenLayoutOptionen instance and a variable environment provider for a dialog, and
 * offers a command that lets the user pick an image file whose path is stored as Firmenlogo in
 * those options.
 */
using System.Windows.Input;
using Microsoft.Win32;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData
{
    public class SeitenLayoutOptionenViewModel : TalrovelDialogViewModel
    {

        /// <summary>
        /// Gets the optionen.
        /// </summary>
        public SeitenLayoutOptionen Optionen { get; }

        public IVariableEnvironmentProvider VariableEnvironmentProvider { get; }

        public SeitenLayoutOptionenViewModel(SeitenLayoutOptionen optionen, IVariableEnvironmentProvider variableEnvironmentProvider)
        {
            Optionen = optionen;
            VariableEnvironmentProvider = variableEnvironmentProvider;
            // The command is created once here and always invokes ChooseFirmenlogo.
            ChooseFirmenlogoCommand = new DelegateCommand(ChooseFirmenlogo);
        }

        /// <summary>
        /// Gets the ChooseFirmenlogo command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand ChooseFirmenlogoCommand { get; }

        /// <summary>
        /// Opens a dialog in order to select a firmenlogo.
        /// </summary>
        public void ChooseFirmenlogo()
        {
            // Only one file can be picked, restricted by the image filter string from the
            // resources.
            OpenFileDialog dialog = new OpenFileDialog
            {
                Multiselect = false,
                Filter = Resources.Dialog_AlleBildDateien,
            };
            // ShowDialog returns a nullable bool, so only an explicit true, meaning the user
            // confirmed a file, updates Firmenlogo; cancelling or closing keeps the previous
            // value.
            if (dialog.ShowDialog() == true)
            {
                Optionen.Firmenlogo = dialog.FileName;
            }
        }
    }
}
