/*
 * A Prism event with a string payload that does not derive from GlobalEvent.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace Talrovel.Studio.Engine.Events
{
    public class SettingsChangedEvent : PubSubEvent<string>
    {
    }
}
