/*
 * Keeps, for each target type, a list of command strings and turns them into context-menu
 * commands. For a given object, each string is resolved as a named StudioCommand from the injected
 * Unity container, and its CommandTarget is set to that object. Only commands whose CanExecute
 * returns true are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.CommandModel
{
    class ContextMenueRegistry : IContextMenueRegistry
    {
        private readonly Dictionary<Type, List<string>> _ContextMenueRegistrations = new Dictionary<Type, List<string>>();
        private readonly IUnityContainer _UnityContainerWithCommandRegistrations;

        public ContextMenueRegistry(IUnityContainer unityContainerWithCommandRegistrations)
        {
            _UnityContainerWithCommandRegistrations = unityContainerWithCommandRegistrations;
        }

        public void RegisterContextCommand(Type targetType, string commandString)
        {
            // Strings are not deduplicated, so registering the same string twice for a type yields
            // that command twice.
            if (!_ContextMenueRegistrations.TryGetValue(targetType, out List<string> list))
            {
                list = new List<string>();
                _ContextMenueRegistrations.Add(targetType, list);
            }
            list.Add(commandString);            
        }

        public IEnumerable<StudioCommand> GetContextCommands<T>(T targetObject)
        {
            // The lookup uses the compile-time type T, not the object's runtime type, so an object
            // passed as a base type finds only that base type's registrations.
            _ContextMenueRegistrations.TryGetValue(typeof(T), out List<string> commandList);

            // The query is lazy, so each enumeration resolves new command instances and checks
            // CanExecute again.
            return (commandList ?? System.Linq.Enumerable.Empty<string>())
                .Select(c => { 
                    var command = _UnityContainerWithCommandRegistrations.Resolve<StudioCommand>(c); 
                    command.CommandTarget = targetObject; 
                    return command; 
                })
                .Where(c => c.CanExecute());
        }
    }
}
