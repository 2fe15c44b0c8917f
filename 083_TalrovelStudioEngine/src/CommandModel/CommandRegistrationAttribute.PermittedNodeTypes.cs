using System;

namespace Talrovel.Studio.Engine.CommandModel
{
    public sealed partial class CommandRegistrationAttribute
    {
        /// <summary>
        /// The project tree node types (e.g. Project, Document) whose context the command belongs to; null for all.
        /// </summary>
        public Type[] PermittedNodeTypes { get; set; }
    }
}
