/*
 * Lets callers add messages, from text or ready-made, and enumerate them.
 */
using System.Collections.Generic;
using Talrovel.Api.Hydraulic.Common;

namespace Talrovel.Utils.Common.Messages
{
    public interface IMessageCollection : IEnumerable<Message>
    {
        /// <summary>
        /// These defaults apply only when the call goes through this interface; the class method
        /// declares none.
        /// </summary>
        void AddMessage(string messageText, MessageLevel messageLevel = MessageLevel.Warning, IEnumerable<string> handles = null, string messageGroup = null, string messageTypeId = null);        
        void AddMessage(Message message);
    }
}
