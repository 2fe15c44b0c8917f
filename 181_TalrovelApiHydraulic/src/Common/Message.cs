/*
 * Holds one immutable status message from a calculation: its group, text and level, the CAD
 * handles it concerns, suggested solutions and a type id used to group similar messages. The two
 * shorter constructors pass the type id "undefiniert" to the full one, and the shortest also
 * passes an empty solution list. The full constructor rejects only a null group or text. Equality
 * covers text, group, level, type id and the handles in order, but not the solutions; the hash
 * code mixes the first handle with the type id and falls back to the text.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;

namespace Talrovel.Api.Hydraulic.Common
{
    /// <summary>
    ///     Repräsentiert eine Statusmeldung einer Berechnung. Gibt Hinweise auf möglich Probleme
    ///     beim Berechnen von Komponenten oder beim überprüfen der netkonflikte.
    /// </summary>
    [DebuggerDisplay("{MessageText}")]
    [Serializable]
    public sealed class Message
    {
        #region Constructors

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="Message"/> Klasse.
        ///     Gruppiert Gleiche Meldungen nach Type und Handle falls unterschiedlich wir nicht gruppiert
        /// </summary>
        public Message(MessageGroup messageGroup, MessageText messageText, MessageLevel messageLevel,
                       CadHandle[] cadHandles, Solution[] solutions) : this(messageGroup, messageText, messageLevel,
                                                                            cadHandles, solutions, new MessageTypeId("undefiniert"))
        {
        }

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="Message"/> Klasse.
        /// </summary>
        public Message(MessageGroup messageGroup, MessageText messageText, MessageLevel messageLevel,
                       CadHandle[] cadHandles) : this(messageGroup, messageText, messageLevel, cadHandles,
                                                      Array.Empty<Solution>(), new MessageTypeId("undefiniert"))
        {
        }

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="Message" /> Klasse.
        /// </summary>
        /// <param name="messageGroup">
        ///     Gruppe in welche die Meldung eingeteilt wird
        /// </param>
        /// <param name="messageText">
        ///     Text der Meldung wird der Gruppe zugeordnet a la -> mappe code: 61917
        /// </param>
        /// <param name="cadHandles">
        ///     Alle Handles welche dieser Meldung zugeordnet werden.
        /// </param>
        /// <param name="solutions">
        ///     Mögliche Lösungsvorschlag für den Fehler dieser Berechnung.
        /// </param>
        /// <param name="messageTypeId">
        ///     Typeid der meldung wird verwendet um bei ähnlichen Meldungen diese in einer Gruppe
        ///     darzustellen.
        /// </param>
        public Message(MessageGroup messageGroup, MessageText messageText, MessageLevel messageLevel,
                       CadHandle[] cadHandles, Solution[] solutions, MessageTypeId messageTypeId)
        {
            MessageGroup = messageGroup ?? throw new ArgumentNullException(nameof(messageGroup));
            MessageText = messageText ?? throw new ArgumentNullException(nameof(messageText));
            MessageLevel = messageLevel;
            // Handles and solutions are kept as given. CadHandles must not be null, because Equals
            // and GetHashCode enumerate it.
            CadHandles = cadHandles;
            Solutions = solutions;
            MessageTypeId = messageTypeId;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Handle Ids welche der Meldung zugeordnet werden.
        /// </summary>
        public CadHandle[] CadHandles { get; }

        /// <summary>
        ///     Gruppe in welche die Meldung eingeteilt wird
        /// </summary>
        public MessageGroup MessageGroup { get; }

        /// <summary>
        ///     Typeid der meldung wird verwendet um bei ähnlichen Meldungen diese in einer Gruppe
        ///     darzustellen.
        /// </summary>
        public MessageTypeId MessageTypeId { get; }

        /// <summary>
        ///     Bedeutung der Statusmeldung.
        /// </summary>
        public MessageLevel MessageLevel { get; }

        /// <summary>
        ///     Meldung als Text.
        /// </summary>
        public MessageText MessageText { get; }

        /// <summary>
        ///     Mögliche Lösungsvorschlag für den Fehler dieser Berechnung.
        /// </summary>
        public Solution[] Solutions { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((Message) obj);
        }

        /// <summary>
        /// Solutions play no part here, so two messages that differ only in their suggested fixes
        /// are equal.
        /// </summary>
        public bool Equals(Message other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Each part is compared with the inequality operator of its own type.
            if (MessageText != other.MessageText ||
                MessageGroup != other.MessageGroup ||
                MessageLevel != other.MessageLevel ||
                MessageTypeId != other.MessageTypeId)
                return false;

            // Handle order matters: the same handles in a different order make the messages
            // unequal.
            if (!CadHandles.SequenceEqual(other.CadHandles))
                return false;

            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 0;
            
            // Only the first handle counts, so handles h1,h2 with type id t give hash(h1) ^
            // hash(t).
            if(CadHandles.Any())
                hashCode ^= CadHandles.First().GetHashCode();
            
            // A type id whose string form is empty is left out of the hash.
            if (!string.IsNullOrEmpty((string) MessageTypeId))
                hashCode ^= MessageTypeId.GetHashCode();
            
            // A zero result falls back to the text's hash. This happens when there are no handles
            // and the type id is empty, or when the two hashes cancel out.
            if (hashCode != 0 )
                return hashCode;

            return MessageText.GetHashCode() ;    
        }

        public override string ToString()
        {
            // Produces "[group - level] text" from the group's and level's ToString and the string
            // conversion of the text.
            return $"[{MessageGroup} - {MessageLevel}] " + (string) MessageText;
        }

        #endregion
    }
}
