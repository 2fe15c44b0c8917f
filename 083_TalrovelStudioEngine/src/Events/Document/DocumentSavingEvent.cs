/*
 * Document event with no fields beyond Sender and FileName.
 */
namespace Talrovel.Studio.Engine.Events.Document
{
    public class DocumentSavingEvent : DocumentEvent
    {
        public DocumentSavingEvent()
        {
        }
    }
}
