/*
 * Shows RBZ messages on the CAD editor's prompt. SetPrompt is called once for each message whose
 * MessageText is not null, empty or whitespace, in list order. Blank messages are skipped.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.Renderer
{
    public class CadApiCntMessagesPromptRenderer : ICntMessagesRenderer
    {
        private readonly ICadEditor _cadEditor;

        public CadApiCntMessagesPromptRenderer(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
        }

        #region ICntMessagesRenderer Members

        public void RenderCntMessages(List<RbzMessage> messagesToRender)
        {
            foreach (RbzMessage curMessage in messagesToRender)
            {
                if (string.IsNullOrWhiteSpace(curMessage.MessageText) == false)
                {
                    _cadEditor.SetPrompt(curMessage.MessageText);
                }
            }
        }

        #endregion
    }
}
