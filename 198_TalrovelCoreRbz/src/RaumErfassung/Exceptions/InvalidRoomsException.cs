/*
 * Reports one or more rooms as invalid drawing objects, identified by their handles. The
 * room-based constructors take each room's Handle and chain to the handle-based ones, so every
 * construction path ends by clearing CanDeleteDrawingObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;

namespace Talrovel.Core.Rbz.RaumErfassung.Exceptions
{
    [Serializable]
    public class InvalidRoomsException : InvalidDrawingObjectException
    {
        public InvalidRoomsException(DitaText message, RbzRoomInfo room, Exception inner = null) : this(message,
            room.Handle, inner)
        {
        }

        public InvalidRoomsException(DitaText message, IEnumerable<RbzRoomInfo> rooms, Exception inner = null) :
            this(message, rooms.Select(r => r.Handle), inner)
        {
        }

        public InvalidRoomsException(DitaText message, string handle, Exception inner = null) : base(message, handle,
            inner)
        {
            CanDeleteDrawingObject = false;
        }

        /// <summary>
        /// The handles are turned into an array before they reach the base, so a lazy Select from
        /// the room overload is enumerated only once.
        /// </summary>
        public InvalidRoomsException(DitaText message, IEnumerable<string> handles, Exception inner = null) : base(
            message, handles.ToArray(), inner)
        {
            CanDeleteDrawingObject = false;
        }
    }
}
