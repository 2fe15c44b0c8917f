using System;

namespace Talrovel.Studio.EntityModel.ContextMenuHandling
{
    /// <summary>
    /// Kennzeichnet ein <see cref="ICadEntityContextMenu"/> mit dem Entity-Typ, dessen Kontextmenü es liefert.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CadEntityContextMenuAttribute : Attribute
    {
        public CadEntityContextMenuAttribute(Type entityType)
        {
            EntityType = entityType;
        }

        /// <summary>
        /// Ruft den Entity-Typ ab, für den das Kontextmenü gilt.
        /// </summary>
        public Type EntityType { get; }
    }
}
