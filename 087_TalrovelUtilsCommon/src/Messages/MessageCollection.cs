/*
 * Collects hydraulic messages for the UI in the order they are added. The text overload fills in
 * defaults, turns handle strings into CadHandles and, when there are any, attaches a
 * ShowComponents solution with the same handles. Both overloads end in one list, which enumeration
 * reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Utils.Common.Messages.Solutions;
using Message = Talrovel.Api.Hydraulic.Common.Message;

namespace Talrovel.Utils.Common.Messages
{
    public class MessageCollection : IMessageCollection  
    {
        /// <summary>
        /// Read-only view over the live list, so later additions show up in it.
        /// </summary>
        public IReadOnlyList<Message> Messages => _messages;
        private readonly List<Message> _messages = new List<Message>();

        /// <summary>
        /// Message mit standardisierter TalrovelHydraulics-Struktur hinzufügen
        /// </summary>
        /// <param name="messageText">text der Message - einzigartig, nicht lokalisiert</param>
        /// <param name="messageLevel">Level der Message für das Talrovel Hydraulics UI - Default ist Warning</param>
        /// <param name="handles">Liste von Handles der Objekte, die im UI markiert werden sollen - automatisch konvertiert in die entsprechende Message-Solution </param>
        /// <param name="messageGroup">Gruppe der Messages - Default "Rohre-Dimensionierung"</param>
        /// <param name="messageTypeId">Tpyische Id der Message - Default ist messageText</param>
        public void AddMessage(string messageText, MessageLevel messageLevel, IEnumerable<string> handles, string messageGroup, string messageTypeId)
        {
            messageGroup ??= "Rohre-Dimensionierung";
            // Without a type id the text serves as one, so messages with equal text share a type.
            messageTypeId ??= messageText;
            // Null handles become an empty array; building the array once lets the handles be read
            // twice below.
            var stringHandles = handles?.ToArray() ?? Array.Empty<string>();
        
            Solution[] solutions = Array.Empty<Solution>();
            // No handles means no solutions. Handles 'A1' and 'B2' give one solution whose ids
            // parameter is 'A1;B2', and a handle containing ';' throws before anything is added.
            if (stringHandles.Any())
            {
                var solution = new IdListSolution(SolutionIds.ShowComponents, stringHandles);
                solutions = new Solution[] { solution };
            }

            
            var handleArr = stringHandles
                .Select(h => new CadHandle(h))
                .ToArray();
        

            var msg = new Message(new MessageGroup(messageGroup), new MessageText(messageText), messageLevel, handleArr, solutions, new MessageTypeId(messageTypeId));

            AddMessage(msg);
        }
        
        /// <summary> manuell erstelle hydraulik-Message hinzufügen </summary>
        public void AddMessage(Message message)
        {
            _messages.Add(message);
        }

        public IEnumerator<Message> GetEnumerator() => Messages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
