/*
 * Base payload for per-document events; DocumentEventAggregator.Publish overwrites Sender with its
 * own document.
 */
namespace Talrovel.Studio.Engine.Events.Document
{
    public class DocumentEvent
    {
        public object Sender { get; set; }
        public string FileName { get; set; }
    }
}
