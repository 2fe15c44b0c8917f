/*
 * Global event with the sender and the ids of the selected objects; the constructor does not set
 * ShowGrid, so it starts false.
 */
using System.Collections.Generic;

namespace Talrovel.Studio.Engine.Events
{
    public class SelectionChangedEvent : GlobalEvent
    {
        public IEnumerable<string> SelectedObjectIds { get; set; }

        public object Sender { get; private set; }
        public bool ShowGrid { get; set; }

        public SelectionChangedEvent(object sender, IEnumerable<string> selectedObjectIds)
        {
            Sender = sender;
            SelectedObjectIds = selectedObjectIds;
        }
    }
}
