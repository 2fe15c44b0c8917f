using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    public static class DitaTextExtensions
    {
        /// <summary>
        /// Ohne Angabe der Stufe ist es eine Erfolgsmeldung (die *_Success-Texte).
        /// </summary>
        public static IMessage ToIMessage(this DitaText ditaText, MessageLevel level = MessageLevel.Success)
        {
            return new Message(ditaText, level);
        }
    }
}
