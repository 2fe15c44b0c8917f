/*
 * Error for a pipe segment that short-circuits within a component, built on the smart-erase error
 * with arrow text Kurzschluss, no quickFixtext and the inherited Error level.
 */
using System;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class KurzschlussErrorMessage : EntityErrorWithSmartEraseEntityFix
    {
        public KurzschlussErrorMessage(RohrsegmentEntity errorEntity)
            : base(
                errorMessage: "Eine Leitung verursacht einen Kurzschluss innerhalb des Bauteils.",
                messageId: "MSG_KurzschlussErrorMessage", 
                errorEntity: errorEntity,
                arrowText: "Kurzschluss")
        {

        }
    }
}
