/*
 * Code-behind for the editor dialog, which only loads its XAML-defined content through
 * InitializeComponent.
 */
using Talrovel.Studio.UI.WPF.Views.Dialogs;

namespace Talrovel.Studio.ExternalTools.Views
{
    public partial class ExternalApplicationsEditorControl : DialogUserControl
    {
        public ExternalApplicationsEditorControl()
        {
            this.InitializeComponent();
        }
    }
}
