using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    public static class MessageExtensions
    {
        public static string GetMessageId(this IMessage message)
        {
            return message.MessageId;
        }

        /// <summary>
        /// Die Ausnahme der Meldung, wenn sie vom Typ T ist, sonst null.
        /// </summary>
        public static T TryGetExceptionOfType<T>(this IMessage message)
            where T : Exception
        {
            return (message as Message)?.Exception as T;
        }
    }
}
