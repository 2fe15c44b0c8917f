/*
 * Supplies the right-click menu for floor entities, which the attribute registers. The only
 * possible item is the command that creates a reference point.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Talrovel.Common.Commands;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.EntityModel.ContextMenuHandling;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.Engine.Resolver;
using Microsoft.Practices.Prism.PubSubEvents;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.ContextMenues
{
    [CadEntityContextMenu(typeof(EtagenEntity))]
    public class EtagenEntityContextMenu : ICadEntityContextMenu
    {
        public ObservableCollection<Command> GetContextMenu(CadEntity entity)
        {
            ObservableCollection<Command> contextMenuItems = new ObservableCollection<Command>();
            // The create command is offered only while the floor has no reference point child.
            // Otherwise the menu comes back empty.
            if (!entity.GetChildEntities<ReferencePointEntity>().Any())
            {
                // The interpreter is resolved through the service locator on each call, not held
                // as a field.
                ICommandInterpreter commandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
                var command = commandInterpreter.ResolveCommand("CreateReferencePoint");
                contextMenuItems.Add(command);
            }

            return contextMenuItems;
        }
    }
}
