namespace Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged
{
    /// <summary>
    /// The messages of one trade after CalHydra's message list changed, as XML.
    /// </summary>
    public class MessageCollectionChangedEventArgs
    {
        public CalHydraTrade CalHydraTrade { get; }

        public string MessagesAsXml { get; }

        public MessageCollectionChangedEventArgs(CalHydraTrade calHydraTrade, string messagesAsXml)
        {
            this.CalHydraTrade = calHydraTrade;
            this.MessagesAsXml = messagesAsXml;
        }
    }
}
