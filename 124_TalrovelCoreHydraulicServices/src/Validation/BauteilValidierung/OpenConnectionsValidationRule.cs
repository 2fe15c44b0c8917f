/*
 * Reports unconnected component connections as validation messages. ValidateObjects gathers every
 * connection of the given components that is not connected and whose medium is one of the trade's
 * media, and groups them by component symbol id and connection name. Each group yields at most one
 * message. TryGetMessageToShow builds that message from the group's displayed components, using
 * the level from GetMessageLevel, and a null result is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung.Regeln;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung
{
    public abstract class OpenConnectionsValidationRule : ObjectValidationRule
    {
        private readonly IGewerk _gewerk;

        public OpenConnectionsValidationRule(IGewerk gewerk) : base("Anschlüsse prüfen", "Markiert nicht verbundene Bauteilanschlüsse")
        {
            _gewerk = gewerk;
        }

        public override IEnumerable<IMessage> ValidateObjects(IEnumerable<RohrnetzBauteil> objectsToValidate)
        {
            // Open connections with a medium outside the trade's media never produce a message.
            // Ordering by name fixes the order of the groups and of the connections within each
            // group.
            IOrderedEnumerable<Anschluss> anschlüsse = objectsToValidate.SelectMany(o => o.Anschlüsse).Where(anschluss => !anschluss.IsConnected && _gewerk.Medien.Contains(anschluss.Medium)).OrderBy(anschluss => anschluss.Name);
            // Two open connections with the same symbol id and name, for example on two components
            // of the same symbol, produce one message that lists both components.
            foreach (IGrouping<(string bauteilSymbolId, string anschlussName), Anschluss> anschlussGroup in anschlüsse.GroupBy(a => (a.Bauteil.BauteilSymbolId, a.Name)))
            {
                Anschluss firstAnschluss = anschlussGroup.First();
                var message = TryGetMessageToShow(anschlussGroup.Select(GetAnzuzeigendesBauteil).ToArray(), firstAnschluss);
                if (message != null)
                {
                    yield return message;
                }
            }
        }

        protected virtual IMessage TryGetMessageToShow(IRohrnetzBauteil[] bauteile, Anschluss anschluss)
        {

            // Text and level use only the first component of the group, and GroupBy never yields
            // an empty group.
            var ds = DitaTextFactory.NichtVerbundenerAnschluss(anschluss.Medium.GetDescription(), bauteile.First().DisplayName);
            return MessageFactory.CreateMessage(new NichtVerbundenerAnschlussException(bauteile, anschluss.Name, anschluss.Medium, ds), GetMessageLevel(bauteile.First(), anschluss));
        }
        /// <summary>
        /// Warning is the default level for every open connection.
        /// </summary>
        protected virtual MessageLevel GetMessageLevel(IRohrnetzBauteil bauteil, Anschluss anschluss) => MessageLevel.Warning;

        /// <summary>
        /// For an offset pipe in the floor plan, the main component of its first connected
        /// component is shown instead, and the pipe itself is the fallback.
        /// </summary>
        internal static IRohrnetzBauteil GetAnzuzeigendesBauteil(Anschluss anschluss)
        {
            IRohrnetzBauteil? bauteil = anschluss.Bauteil;
            if (bauteil is GrundrissOffsetRohr)
            {
                bauteil = bauteil.AngeschlosseneBauteile.FirstOrDefault()?.HauptBauteil ?? bauteil;
            }
            return bauteil;
        }
    }
}
