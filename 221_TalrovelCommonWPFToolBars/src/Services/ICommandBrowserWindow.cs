/*
 * Contract for a command browser window that can be shown modeless or modal and exposes the
 * toolbar control the user selected.
 */
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Common.WPF.ToolBars.Services
{
    public interface ICommandBrowserWindow
    {
        void Show();
        ToolBarControl SelectedItem { get; }
        bool? ShowDialog();
    }
}
