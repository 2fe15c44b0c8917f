using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    internal static class MessageExtensions
    {
        /// <summary>
        /// The text of a recorded message as the text of an exception that aborts a service,
        /// keeping its message id.
        /// </summary>
        public static Talrovel.Common.Exceptions.DitaText ConvertToDitaText(this IMessage message)
        {
            return Talrovel.Common.Exceptions.DitaText.Create_Deprecated(message.Text, message.MessageId);
        }
    }
}
