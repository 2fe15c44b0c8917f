/*
 * Exception for invalid room objects that records the handles of the affected rooms; every
 * constructor leaves CanDeleteDrawingObject false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Rbz.RbzComponents;

namespace Talrovel.Core.Rbz.Exceptions
{
    [Serializable]
    public class InvalidRoomsException : InvalidDrawingObjectException
    {
        /// <summary>
        /// Both room-based overloads reduce rooms to their Handle strings and chain to the
        /// handle-based constructors below, which set CanDeleteDrawingObject to false.
        /// </summary>
        public InvalidRoomsException(DitaText message, RbzRoomInfo room, Exception inner = null)
            : this(message, room.Handle, inner)
        {
        }

        public InvalidRoomsException(DitaText message, IEnumerable<RbzRoomInfo> rooms, Exception inner = null)
            : this(message, rooms.Select(r => r.Handle), inner)
        {
        }

        public InvalidRoomsException(DitaText message, string handle, Exception inner = null)
            : base(message, handle, inner)
        {
            CanDeleteDrawingObject = false;
        }

        /// <summary>
        /// ToArray fully enumerates the handles here, so a lazy Select over rooms runs at this
        /// point.
        /// </summary>
        public InvalidRoomsException(DitaText message, IEnumerable<string> handles, Exception inner = null)
            : base(message, handles.ToArray(), inner)
        {
            CanDeleteDrawingObject = false;
        }
    }
}
