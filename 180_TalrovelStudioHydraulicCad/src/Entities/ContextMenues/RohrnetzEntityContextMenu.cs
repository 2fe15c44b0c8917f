/*
 * Builds the context menu for pipe network entities. On each call a new list is filled with two
 * commands resolved from the command interpreter: smart pipe drawing and smart moving. Both are
 * bound to the entity's drawing, and the move command also receives the clicked entity as its
 * target.
 */
using System.Collections.ObjectModel;
using Talrovel.Common.Commands;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel.ContextMenuHandling;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Hydraulic.Cad.Commands;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.ContextMenues
{
    [CadEntityContextMenu(typeof(RohrnetzEntity))]
    public class RohrnetzEntityContextMenu : ICadEntityContextMenu
    {
        public ObservableCollection<Command> GetContextMenu(CadEntity entity)
        {
            var listToReturn = new ObservableCollection<Command>();

            var commandInterpreter =
                ServiceLocator.Resolve<Talrovel.Studio.Engine.CommandModel.ICommandInterpreter>();

            var smartPipeCommand = commandInterpreter.ResolveCommand<SmartPipeCommand>();
            smartPipeCommand.CadDocument = (ICadDocument) entity.Drawing;
            listToReturn.Add(smartPipeCommand);

            var smartElementeMovCommand =
                commandInterpreter.ResolveCommand<SmartMoveEntityCmd.SmartMoveEntityCommand>();
            smartElementeMovCommand.CadDocument = (ICadDocument) entity.Drawing;
            smartElementeMovCommand.SelectedEntity = entity;
            listToReturn.Add(smartElementeMovCommand);

            return listToReturn;
        }
    }
}
