/*
 * Declares one renderer method that takes a list of RbzMessage items and returns nothing.
 */
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.Renderer
{
    public interface ICntMessagesRenderer
    {
        void RenderCntMessages(List<RbzMessage> messagesToRender);
    }
}
