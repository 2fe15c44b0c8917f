using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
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

        /// <summary>
        /// A text of the message factory as the text of an exception that aborts a service.
        /// </summary>
        public static Talrovel.Common.Exceptions.DitaText ConvertToDitaText(this DitaText ditaText)
        {
            return Talrovel.Common.Exceptions.DitaText.Create(ditaText.MessageId, ditaText.Text, ditaText.HtmlDescription);
        }
    }
}
