/*
 * Document event type with no fields beyond Sender and FileName.
 */
namespace Talrovel.Studio.Engine.Events.Document
{
    public class ManufacturerChangedEvent : DocumentEvent
    {
    }
}
