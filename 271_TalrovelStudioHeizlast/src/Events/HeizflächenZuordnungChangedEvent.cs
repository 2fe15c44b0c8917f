/*
 * Global event for a changed heating-surface assignment; the handle is optional and stays unset
 * with the parameterless constructor.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.Events;

namespace Talrovel.Studio.Heizlast.Events
{
    public class HeizflächenZuordnungChangedEvent : GlobalEvent
    {
        public CadHandle Handle { get; }
        public HeizflächenZuordnungChangedEvent() { }

        public HeizflächenZuordnungChangedEvent(CadHandle handle)
        {
            Handle = handle;
        }
    }
}
