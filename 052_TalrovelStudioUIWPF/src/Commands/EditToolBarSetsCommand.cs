/*
 * Command registered as "EditToolBarSets" that opens the toolbar-set editor of the injected
 * IToolBarService when it runs; it keeps no state of its own.
 */
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration("EditToolBarSets")]
    internal class EditToolBarSetsCommand : StudioCommand
    {
        private readonly IToolBarService _toolBarService;

        public EditToolBarSetsCommand(IToolBarService toolBarManager)
        {
            _toolBarService = toolBarManager;
        }

        public override void ExecuteNonInteractive()
        {
            _toolBarService.ShowToolbarSetEditor();
        }
    }
}
