using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    public static class MessageExtensions
    {
        public static string GetMessageId(this IMessage message)
        {
            return message.MessageId;
        }
    }
}
