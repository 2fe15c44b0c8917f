/*
 * Checks a pipe network model for fire-water transfer stations that lack a flush valve of group C
 * at the end of a flow path. One pass over all flow paths collects the stations and notes whether
 * any path ends in such a valve. If none does, each collected station gets one error message with
 * an add quick fix; otherwise no message is produced.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung
{
    public class LwüCVentilValidierungsRegel : ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>
    {
        public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, TrinkwasserErfassungOptionen options)
        {
            List<IMessage> messages = new List<IMessage>();

            // The set collapses a station reached by several paths, so it is reported once.
            HashSet<IRohrnetzBauteil> lwüStationen = new HashSet<IRohrnetzBauteil>();
            bool hatEntnahmespülventilC = false;
            foreach (var flussWeg in teilstreckenModell.GesamtFließwege)
            {
                // Only the first station on each path is collected.
                IRohrnetzBauteil lwüBauteil = flussWeg.Bauteile.FirstOrDefault(b => b.HauptBauteil is Löschwasserübergabestation);
                if (lwüBauteil != null)
                {
                    lwüStationen.Add(lwüBauteil);
                }

                IRohrnetzBauteil lastBauteil = flussWeg.Bauteile.LastOrDefault();
                // An empty path yields null here, which the null-conditional check treats as no
                // valve.
                if (lastBauteil?.HauptBauteil is EntnahmeSpülventilC)
                {
                    hatEntnahmespülventilC = true;
                }
            }

            // One matching path anywhere suffices for the whole model; with no paths at all, the
            // set is empty and nothing is reported.
            if (!hatEntnahmespülventilC)
            {
                foreach (IRohrnetzBauteil lwüBauteil in lwüStationen)
                {
                    IMessage message = MessageFactory.CreateMessage(
                        new InvalidBauteilExceptionWithAddQuickFix("SPUELGRUPPE_C", lwüBauteil, 
                            DitaTextFactory.TW_KeinSpuelventilCFliesswegLWUE(), null),
                        MessageLevel.Error);
                    messages.Add(message);
                }
            }
            

            return messages;
        }
    }
}
