using Talrovel.Core.CadApi;
using Talrovel.Core.Rbz.Cnt;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.Services
{
    /// <summary>
    /// Ein ICntMessagesRenderer, welcher RbzMessage Objekte in der Nachrichtenleiste ausgibt.
    /// </summary>
    public class CadApiCntMessagesPromptRenderer : ICntMessagesRenderer
    {
        private readonly ICadEditor _cadEditor;

        /// <summary>
        /// Initialisiert eine neue Instanz der CadApiCntMessagesPromptRenderer-Klasse.
        /// </summary>
        public CadApiCntMessagesPromptRenderer(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
        }

        /// <summary>
        /// Rendert die gegebenen Nachrichten.
        /// </summary>
        public void RenderCntMessages(List<RbzMessage> messagesToRender)
        {
            foreach (var rbzMessage in messagesToRender)
            {
                if (!string.IsNullOrWhiteSpace(rbzMessage.MessageText))
                {
                    _cadEditor.SetPrompt(rbzMessage.MessageText);
                }
            }
        }
    }
}
