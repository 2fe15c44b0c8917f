using Talrovel.Core.Rbz.Cnt;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.Services
{
    /// <summary>
    /// Interface der ZoneteCntMessageRenderer-Klasse
    /// </summary>
    public interface ICntMessagesRenderer
    {
        /// <summary>
        /// Gibt RBZ-Nachrichten auf der CAD-Plattform aus
        /// </summary>
        /// <param name="messagesToRender">RBZ-Nachrichtenliste, die auf dem CAD-Plattform  angezeigt werden</param>
        void RenderCntMessages(List<RbzMessage> messagesToRender);
    }
}
