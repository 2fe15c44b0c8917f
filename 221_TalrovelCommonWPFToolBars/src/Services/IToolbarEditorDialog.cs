/*
 * Contract for a toolbar editor dialog that opens either on no collection or on a given
 * ToolbarItemCollection.
 */
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;

namespace Talrovel.Common.WPF.ToolBars.Services
{
    public interface IToolbarEditorDialog
    {
        void Show();
        void Show(ToolbarItemCollection panel);
    }
}
