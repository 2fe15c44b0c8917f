/*
 * Global event naming a property and a value, both kept as strings.
 */
namespace Talrovel.Studio.Engine.Events
{
    public class PropertyChangedEvent : GlobalEvent
    {
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
    }
}
