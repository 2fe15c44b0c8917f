/*
 * Exception for a componentKind that has no block type mapping. It puts the kind into its message
 * text and also keeps it in ComponentKind, so a handler can read the value without parsing the
 * message.
 */
using System;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Persistence.Exceptions
{
    [Serializable]
    public class MissingDataBlockTypeMappingException : TalrovelException
    {
        /// <summary>
        /// Get-only, so it can be set only in the constructor.
        /// </summary>
        public componentKind ComponentKind { get; }

        public MissingDataBlockTypeMappingException(componentKind componentKind)
            : base(DitaText.Create_Deprecated($"Das Mapping für die Symbol Klasse '{componentKind}' fehlt.", "MissingDataBlockTypeMapping"))
        {
            this.ComponentKind = componentKind;
        }
    }
}
