/*
 * Global event announcing that a cover-sheet property changed; ProjectServices refreshes the
 * recent list when it arrives.
 */
using Talrovel.Studio.Engine.Events;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class ProjektDeckblattChangedEvent : GlobalEvent
    {
        public string PropertyName { get; }

        public ProjektDeckblattChangedEvent(string propertyName)
        {
            PropertyName = propertyName;
        }
    }
}
