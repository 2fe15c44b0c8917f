/*
 * Builds the right-click menu for pipe network entities from two commands resolved through the
 * service-located command interpreter. The first is resolved by its type. The second comes from a
 * command string that carries the clicked entity's handle.
 */
using System.Collections.ObjectModel;
using Talrovel.Common.Commands;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Dpni.DrawingFunctions;
using Talrovel.Studio.EntityModel.ContextMenuHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Dpni.ContextMenues
{
    [CadEntityContextMenu(typeof(RohrnetzEntity))]
    public class RohrnetzEntityContextMenu : ICadEntityContextMenu
    {
        public ObservableCollection<Command> GetContextMenu(CadEntity entity)
        {
            var menu = new ObservableCollection<Command>();

            var ci = ServiceLocator.Resolve<ICommandInterpreter>();

            var c1 = ci.ResolveCommand<StudioSmartPipeCommand>();
            menu.Add(c1);

            // The handle is embedded in the command text, so a handle 2A3 gives "SmartMove 2A3"
            // and the move is bound to this entity.
            var c2 = ci.ResolveCommand($"SmartMove {entity.Handle}");
            menu.Add(c2);

            return menu;
        }
    }
}
