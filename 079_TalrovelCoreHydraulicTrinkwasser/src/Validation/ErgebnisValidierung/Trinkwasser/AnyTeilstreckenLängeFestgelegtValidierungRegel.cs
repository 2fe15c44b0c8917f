/*
 * Reports one error when a network drawn from a schematic drawing has drinking-water sections
 * outside components whose length was never set. The message text carries the count of unset
 * sections and the count of all drinking-water sections. The non-generated components on the unset
 * sections are attached to the message. For any other network source the returned list is always
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class AnyTeilstreckenLängeFestgelegtValidierungRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public AnyTeilstreckenLängeFestgelegtValidierungRegel()
            : base("TeilstreckenlängenValidierung", "Überprüft, ob die Länge von Verteilungsleitungen editiert wurde.")
        {
        }

        public override System.Collections.Generic.IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();
            if (auslegungsErgebnis.IsNetworkSourceSchematicDrawing)
            {
                Teilstrecke[] verteilungsTeilstrecken = auslegungsErgebnis.Teilstrecken.Where(t => t.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true).ToArray();

                Teilstrecke[] teilstreckenOhneFestgelegteLänge =
                    verteilungsTeilstrecken.Where(t => t.IstBauteilInterneTeilstrecke == false &&
                        t.Merkmale.FestgelegteLänge == null).ToArray();
                
                // Distinct lists a component only once when it sits on several unset sections, and
                // generated components are left out.
                var bauteileOhneLängenfestlegung = (from u in teilstreckenOhneFestgelegteLänge from b in u.Bauteile where b.IstGeneriertesBauteil == false select b).Distinct();
                if (teilstreckenOhneFestgelegteLänge.Any())
                {
                    // The counts go in as text; for example, 2 unset out of 10 drinking-water
                    // sections are passed as "2" and "10".
                    DitaText ditaText = DitaTextFactory.KeineFestgelegteTeilstreckenLaenge(teilstreckenOhneFestgelegteLänge.Length.ToString(), verteilungsTeilstrecken.Length.ToString());
                    IMessage message = MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteileOhneLängenfestlegung, ditaText), MessageLevel.Error);
                    messages.Add(message);
                }
            }
            return messages;
        }
    }
}
