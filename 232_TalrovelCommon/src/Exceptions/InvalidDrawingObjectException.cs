using System;
using System.Collections.Generic;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// A fault of one or more drawing objects, named by their handles so that they can be marked in the drawing.
    /// CanDeleteDrawingObject tells whether the user may be offered to delete them.
    /// </summary>
    [Serializable]
    public class InvalidDrawingObjectException : Talrovel.Messages.Contracts.TalrovelException, IHasCadHandles
    {
        public string[] Handles { get; }

        public bool CanDeleteDrawingObject { get; set; } = true;

        public InvalidDrawingObjectException(Talrovel.Messages.Contracts.DitaText message, string handle, Exception innerException = null)
            : this(message, new[] { handle }, innerException)
        {
        }

        public InvalidDrawingObjectException(Talrovel.Messages.Contracts.DitaText message, string[] handles, Exception innerException = null)
            : base(message, innerException)
        {
            Handles = handles ?? new string[0];
        }

        public IEnumerable<string> GetHandles()
        {
            return Handles;
        }
    }
}
