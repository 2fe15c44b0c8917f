using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData
{
    /// <summary>
    /// Dialog view model holding the configuration tree node currently selected.
    /// </summary>
    public class ConfigurationEditorViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public VisualConfigurationTreeNode SelectedItem { get; set; }
    }
}
