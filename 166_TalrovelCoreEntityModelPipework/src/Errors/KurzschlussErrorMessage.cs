/*
 * A fixed error for one RohrsegmentEntity. Message and arrow text come from Resources, the id is
 * MSG_KurzschlussErrorMessage, and the smart-erase base sets level Error.
 */
using System;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Properties;


namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class KurzschlussErrorMessage : EntityErrorWithSmartEraseEntityFix
    {
        /// <summary>
        /// Only the entity varies; quickFixtext keeps its null default.
        /// </summary>
        public KurzschlussErrorMessage(RohrsegmentEntity errorEntity) :
            base(Resources.KurzschlussErrorMessage_Leitung_verursacht_Kurzschluss_innerhalb_von_Bauteil,
                "MSG_KurzschlussErrorMessage", errorEntity, arrowText: Resources.KurzschlussErrorMessage_Kurzschluss)
        {
        }
    }
}
