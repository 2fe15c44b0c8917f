/*
 * Contract for a dialog that edits toolbar sets, opened through a single parameterless Show.
 */
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;

namespace Talrovel.Common.WPF.ToolBars.Services
{
    public interface IToolBarSetEditorDialog
    {
        void Show();
    }
}
