/*
 * A Heizlast message for virtual walls, built from an id and an IMsg, inheriting text, level and
 * selected objects.
 */
using System;
using Talrovel.Interface.Global;

namespace Talrovel.Studio.Heizlast.Errors
{
    [Serializable]
    public class CreateVirtuelleWandMessage : HeizlastMessage
    {
        public CreateVirtuelleWandMessage(string messageId, IMsg ditaText)
            : base(messageId, ditaText)
        {
        }
    }
}
