using System;
using System.Collections.Generic;

namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    /// Registerung der Kommandos an bestimmten Objekten.
    /// </summary>
    public interface IContextMenueRegistry
    {
        /// <summary>
        /// Returns the commands registered for the type of the given object.
        /// </summary>
        IEnumerable<StudioCommand> GetContextCommands<T> (T targetObject);

        /// <summary>
        /// Adds a command to the context menu of objects of the given type.
        /// </summary>
        void RegisterContextCommand (Type targetType, string commandString);
    }
}
