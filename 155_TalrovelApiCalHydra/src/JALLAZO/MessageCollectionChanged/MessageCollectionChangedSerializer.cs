using System;
using System.Text;

namespace Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged
{
    /// <summary>
    /// One line on the pipe per change: the trade, ';', and the messages' XML in Base64, since the XML
    /// may span lines.
    /// </summary>
    internal class MessageCollectionChangedSerializer
    {
        public MessageCollectionChangedEventArgs Deserialize(string args)
        {
            string[] parts = args.Split(';');

            if (parts.Length == 2
                && Enum.TryParse(parts[0], true, out CalHydraTrade calHydraTrade))
            {
                string messagesAsXml = Encoding.UTF8.GetString(Convert.FromBase64String(parts[1]));
                return new MessageCollectionChangedEventArgs(calHydraTrade, messagesAsXml);
            }
            else
            {
                throw new ArgumentException($"{nameof(MessageCollectionChangedSerializer)}.{nameof(Deserialize)}: ungültiger Input: '{args}'");
            }
        }

        public string Serialize(CalHydraTrade trade, string messagesAsXml)
        {
            string result = $"{trade};{Convert.ToBase64String(Encoding.UTF8.GetBytes(messagesAsXml ?? string.Empty))}";
            return result;
        }
    }
}
