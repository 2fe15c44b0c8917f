/*
 * Checks the flow velocity in pressure pipes after a wastewater design run and produces warnings
 * for pipes that fall outside 0.7 to 2.3 m/s. Execute hands the result to a private method that
 * walks every pressure line chain the lift station calculator finds in the flow paths. For each
 * pipe in a chain it derives a velocity from the total wastewater flow and the pipe's inner
 * cross-section. Only out-of-range pipes produce a message.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    public class DruckrohrFließgeschwindigkeitsValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        public DruckrohrFließgeschwindigkeitsValidierungsRegel() : base("Druckrohrvalidierung",
            "Druckrohrvalidierung: Fließgeschwindigkeiten")
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the result is not a wastewater design
        /// result.
        /// </summary>
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis,
            AbwasserOptionen validationOptions)
        {
            var messages = new List<IMessage>();
            var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis) auslegungsErgebnis;

            var druckrohrMessages = ValidiereDruckrohrFließgeschwindigkeiten(abwasserAuslegungsErgebnis);
            messages.AddRange(druckrohrMessages);

            return messages;
        }

        private IEnumerable<IMessage> ValidiereDruckrohrFließgeschwindigkeiten(
            IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
        {
            var messages = new List<IMessage>();

            // The nested foreach loops share one body, and grouping by pipe gives at most one
            // check and one message per pipe within a chain.
            foreach (var druckleitungskette in AbwasserHebeAnlagenCalculator.ErmittleDruckleitungsKetten(
                abwasserAuslegungsErgebnis.Fließwege))
            foreach (var druckrohr in druckleitungskette.Teilstrecken.GroupBy(ts => ts.Rohr))
            {
                // Only the first segment of each pipe's group supplies the load case and
                // cross-section for the velocity.
                var druckrohrTS = druckrohr.First();
                var messgeschwindigkeit =
                    druckrohrTS.AuslegungsFall.GetAbwasserDaten().GesamtAbwasserAbflussQtot
                        .GetStrömungsGeschwindigkeit(druckrohrTS.Rohr.Innendurchmesser.Querschnitt);

                // Both limits count as valid: 0.7 or 2.3 m/s passes, while 0.69 or 2.31 m/s raises
                // a warning.
                if (messgeschwindigkeit < StrömungsGeschwindigkeit.FromMeterProSec(0.7) ||
                    messgeschwindigkeit > StrömungsGeschwindigkeit.FromMeterProSec(2.3))
                {
                    // The warning wraps the offending segment together with both limits and the
                    // measured velocity, formatted in m/s.
                    IMessage pumpenReihenfolgeMessage = MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(druckrohrTS,
                            DitaTextFactory.AW_DruckleitungFließgeschwindigkeitsbereichverlassen(
                                StrömungsGeschwindigkeit.FromMeterProSec(0.7).GetGlobalDisplayStringInMs(),
                                StrömungsGeschwindigkeit.FromMeterProSec(2.3).GetGlobalDisplayStringInMs(),
                                messgeschwindigkeit.GetGlobalDisplayStringInMs())), MessageLevel.Warning);
                    messages.Add(pumpenReihenfolgeMessage);
                }
            }

            return messages;
        }
    }
}
