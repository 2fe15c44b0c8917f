/*
 * Reports unsupported crossing points, but only in networks whose source is a schematic drawing.
 * Each node with more than three external connections yields one final-check error, and the
 * exception type depends on whether the node's connections carry more than one medium.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung
{
    public abstract class KreuzungspunktValidierungsRegel : ServiceRule, INetworkValidationRule
    {
        protected KreuzungspunktValidierungsRegel() :
            base("Kreuzungspunkte prüfen", "Prüft, ob es nicht unterstützte Kreuzungspunkte im Netzwerk gibt.")
        {
        }

        public IEnumerable<IMessage> Execute(IPipeNetwork network)
        {
            List<IMessage> messages = new List<IMessage>();

            // Networks from any other source are not checked and give an empty list.
            if (!network.IsNetworkSourceSchematicDrawing)
            {
                return messages;
            }

            foreach (var n in network.Nodes.Where(n => n.Anschlüsse.Count(a => a.IstExternerAnschluss) > 3))
            {
                // Counts distinct media over all of the node's connections, not only the external
                // ones; e.g. connections with two different Medium values give 2 and choose the
                // variant without a delete quick fix.
                if (n.Anschlüsse.Select(a => a.Medium).Distinct().Count() > 1)
                {
                    messages.Add(MessageFactory.CreateMessage(
                        new InvalidBauteilExceptionWithoutDeleteQuickFix(n.AngeschlosseneEinbauteile,
                            DitaTextFactory.BauteilKreuzungsPunktWirdNichtUnterstuetzt()), MessageLevel.FinalCheckError));
                }
                else
                {
                    messages.Add(MessageFactory.CreateMessage(
                    new UngültigeKreuzungsPunkteException(n.AngeschlosseneEinbauteile,
                        DitaTextFactory.BauteilKreuzungsPunktWirdNichtUnterstuetzt()), MessageLevel.FinalCheckError));
                }
            }

            return messages;
        }
    }
}
