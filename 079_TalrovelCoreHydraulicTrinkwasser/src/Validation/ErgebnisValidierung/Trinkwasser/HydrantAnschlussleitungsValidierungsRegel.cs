/*
 * Flags hydrant connection lines that are too long. For each draw-off path that ends at an S-type
 * PWC hydrant, the path's last section is measured against its pipe's nominal width. Each section
 * that is too long gives one invalid-input message.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class HydrantAnschlussleitungsValidierungsRegel:TrinkwasserErgebnisValidierungsRegel
    {
        public HydrantAnschlussleitungsValidierungsRegel() :
        base(" HydrantenAnschlussleitungsValidierung", "Überprüft, ob die Länge der Einzelanschlussleitung zum Hydraten zulässig ist.")

        {
            
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();
            
              
              foreach (var fw in auslegungsErgebnis.Fließwege.OfType<IEntnahmeFließweg>())
              {
                // Paths without a consumer, or whose main component is not this hydrant type, are
                // skipped.
                var verbraucher = fw.GetVerbraucher();
                if (verbraucher != null)
                {
                  var hydrant = verbraucher.HauptBauteil as HydrantTypSPwc;
                    if (hydrant != null)
                    {
                        // The path's last section is taken as the hydrant's connection line, and a
                        // path with no sections is not checked.
                        var lastTs = fw.Teilstrecken.LastOrDefault();

                        if (lastTs != null)
                        {
                            // The length in millimetres is compared with ten times the Nennweite
                            // value. With Nennweite 50 the limit is 500, so a 0.6 m section (600
                            // mm) is flagged and a 0.5 m section is not.
                            if (lastTs.Länge.InMilliMeter > 10 * lastTs.Rohr.Nennweite)
                            {
                               var newMessage= MessageFactory.CreateMessage(
                                                new InvalidTeilstreckenException(lastTs, DitaTextFactory.AnschlussleitungsLaengeHydrantS()),
                                                MessageLevel.Error);
                                messages.Add(newMessage);
                            }
                        }
                    }
                   }
               }

               return messages;
        }
    }
}
