/*
 * Code-behind for the configuration dialog. The parameterless constructor builds the XAML and
 * preselects the first list row, and the other constructor runs it first and then binds the given
 * view model.
 */
using Talrovel.Studio.ExternalTools.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.ExternalTools.Views
{
    /// <summary>
    /// Interaktionslogik für ExternalApplicationsConfigurationDialog.xaml
    /// </summary>
    public partial class ExternalApplicationsConfigurationDialog : TalrovelDialog
    {
        #region Constructor

        public ExternalApplicationsConfigurationDialog()
        {
            InitializeComponent();
            _ListBoxApplications.SelectedIndex = 0;
        }

        public ExternalApplicationsConfigurationDialog(ExternalApplicationsConfigurationViewModel viewModel)
            : this()
        {
            // The list box's ExternalApplications and SelectedApplication bindings resolve against
            // this view model from here on.
            DataContext = viewModel;
            _ListBoxApplications.SelectedIndex = 0;
        }

        #endregion Constructor
    }
}
