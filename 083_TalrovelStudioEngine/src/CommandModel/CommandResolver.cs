using System;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    /// Creates the studio's commands through the container: by name from the registrations that the command
    /// interpreter makes under each command string, or by type.
    /// </summary>
    public class CommandResolver : ICommandResolver
    {
        private readonly IUnityContainer _unityContainer;

        public CommandResolver(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        public StudioCommand ResolveCommand(string commandText)
        {
            return _unityContainer.Resolve<StudioCommand>(commandText);
        }

        public StudioCommand ResolveCommand(Type commandType)
        {
            return (StudioCommand)_unityContainer.Resolve(commandType);
        }
    }
}
