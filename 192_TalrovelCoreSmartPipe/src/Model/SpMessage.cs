/*
 * Carries a message text, its severity and the IDs to tag, with three constructors covering many
 * IDs, one ID or none.
 */
using System.Collections.Generic;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpMessage
    {                
        public SpMessage(string messageText, SpMessageLevel messageLevel, IEnumerable<string> idsToTag)
        {
            MessageText = messageText;            
            MessageLevel = messageLevel;
            // The sequence is stored as given, not copied, so a lazy sequence is evaluated again
            // on each enumeration.
            IdsToTag = idsToTag;
        }

        public SpMessage(string messageText, SpMessageLevel messageLevel, string idToTag)
        {
            MessageText = messageText;
            MessageLevel = messageLevel;
            // A single ID is wrapped in a one-element array so IdsToTag always has the same type.
            IdsToTag = new[] { idToTag };
        }

        public SpMessage(string messageText, SpMessageLevel messageLevel)
        {
            MessageText = messageText;
            MessageLevel = messageLevel;
            // Consumers must check for null here, since the untagged constructor sets null rather
            // than an empty sequence.
            IdsToTag = null;
        }

        public string MessageText { get; }

        public SpMessageLevel MessageLevel { get; }

        public IEnumerable<string> IdsToTag{ get; }

    }

    /// <summary>
    /// The values rise with severity, from Information at 0 to FatalError at 3.
    /// </summary>
    public enum SpMessageLevel
    {
        Information = 0,
        Warning = 1,
        Error = 2,
        FatalError = 3,
    }
}
