using System;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    /// Creates the studio's commands through the container: by name from the registrations that the command
    /// interpreter makes under each command string, or by type. A command gets the services of the container current
    /// when it is created (the ServiceLocator's: the active document's own container while a document is active, else
    /// the global one), so a command on the active document gets that document's services.
    /// </summary>
    public class CommandResolver : ICommandResolver
    {
        public StudioCommand ResolveCommand(string commandText)
        {
            return ServiceLocator.UnityContainer.Resolve<StudioCommand>(commandText);
        }

        public StudioCommand ResolveCommand(Type commandType)
        {
            return (StudioCommand)ServiceLocator.UnityContainer.Resolve(commandType);
        }
    }
}
