/*
 * Defines a write-only IgnoreObjectModified flag that callers can set on subscribers.
 */
namespace Talrovel.Dpni.BricsCad {
    public interface IIgnoreableObjectModifiedEventSubscriber
    {
        bool IgnoreObjectModified
        {
            set;
        }
    }

}
