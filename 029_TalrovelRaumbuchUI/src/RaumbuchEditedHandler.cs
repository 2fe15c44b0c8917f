/*
 * The notifications the room-book controls raise when the user changed the room book or rooms.
 */
using System;
using System.Collections.Generic;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.UI
{
    public class RaumbuchEditedArgs : EventArgs
    {
    }

    public delegate void RaumbuchEditedHandler(object sender, RaumbuchEditedArgs args);

    public delegate void RoomsEditedHandler(object sender, IEnumerable<Raum> rooms);
}
