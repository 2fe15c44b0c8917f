/*
 * Common base for global events; it holds no data and only marks the type.
 */
namespace Talrovel.Studio.Engine.Events
{
    public class GlobalEvent
    {
        public GlobalEvent()
        {
        }
    }
}
