/*
 * Reports unconnected connectors of wastewater components by refining the general open-connection
 * check for two component kinds before falling back to the base rule. A lifting station gets a
 * warning with its own detail text for an open connector whose medium is not RohwasserOhneDecke,
 * and an open output connector on a condensate collection tank yields null instead of reaching the
 * base rule.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;
using System.Linq;
using Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium;
using Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.NetzwerkValidierung
{
    internal class AwOpenConnectionsValidationRule : OpenConnectionsValidationRule
    {
        public AwOpenConnectionsValidationRule() : base(AbwasserGewerk.Gewerk)
        {
        }

        /// <summary>
        /// Only the first entry of bauteile decides which case applies, and First throws on an
        /// empty array.
        /// </summary>
        protected override Messages.Contracts.IMessage TryGetMessageToShow(IRohrnetzBauteil[] bauteile, Anschluss anschluss)
        {
            // This check runs before the tank check, so a lifting station never reaches the base
            // rule unless its connector carries RohwasserOhneDecke.
            if (bauteile.First() is AbwasserHebeAnlageBase && anschluss.Medium != Medium.RohwasserOhneDecke)
            {
                var detailMessage = DitaTextFactory.AW_HebeAnlageNichtKomplettAngeschlossen();
                return MessageFactory.CreateMessage(new NichtVerbundenerAnschlussException(bauteile, anschluss.Name, anschluss.Medium, detailMessage), Messages.Contracts.MessageLevel.Warning);
            }

            if (bauteile.First() is KondensatSammeltank && anschluss.Anschlusstyp == Anschlusstyp.Ausgang)
            {
                return null;
            }

            return base.TryGetMessageToShow(bauteile, anschluss);
        }
    }
}
