/*
 * Checks flow velocities in the pressure pipelines of a wastewater design result. Execute casts
 * the result, collects the pressure-line chains from its flow paths and, in each chain, evaluates
 * one section per distinct pipe. That section's total wastewater flow from its design case is
 * turned into a velocity using the pipe's inner cross-section. Velocities outside 0.7 to 2.3 m/s
 * produce an information message.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung {
    public class DruckrohrValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
        {
            public DruckrohrValidierungsRegel() : base("Druckrohrvalidierung", "Druckrohrvalidierung: Fließgeschwindigkeiten") {
            }


            public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis,
                AbwasserBerechnungsOptions validationOptions) {
                List<IMessage> messages = new List<IMessage>();

                // The hard cast throws InvalidCastException for any other result type, so this
                // rule works only on wastewater results.
                var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;
                var validierungDruckrohrFliesgeschwindigkeiten =
                    ValidiereDruckrohrFließgeschwindigkeiten(abwasserAuslegungsErgebnis);
                messages.AddRange(validierungDruckrohrFliesgeschwindigkeiten);

                return messages;
            }

            private IEnumerable<IMessage> ValidiereDruckrohrFließgeschwindigkeiten(
                IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis) {
                List<IMessage> messages = new List<IMessage>();

                var ketten = AbwasserHebeAnlagenCalculator.ErmittleDruckleitungsKetten(abwasserAuslegungsErgebnis.Fließwege);
                foreach (var kette in ketten) {
                    // Grouping by pipe gives at most one message per pipe in each chain, taken
                    // from the group's first section. A pipe that appears in two chains is checked
                    // once in each.
                    foreach (var rohrGruppe in kette.Teilstrecken.GroupBy(ts => ts.Rohr)) {
                        var ts = (AbwasserTeilstrecke)rohrGruppe.First();

                        var vTeilstrecke = ts.AuslegungsFall.GetAbwasserDaten().GesamtAbwasserAbflussQtot
                            .GetStrömungsGeschwindigkeit(ts.Rohr.Innendurchmesser
                                .Querschnitt);
                        
                        // Both bounds are exclusive, so exactly 0.7 or 2.3 m/s passes, while 0.69
                        // or 2.31 m/s is reported.
                        if ((vTeilstrecke < StrömungsGeschwindigkeit.FromMeterProSec(0.7) ||
                            vTeilstrecke > StrömungsGeschwindigkeit.FromMeterProSec(2.3))) {
                            // The velocity is formatted with two decimals in the current culture,
                            // for example 2.456 m/s as 2.46. It is reported at Information level
                            // rather than as a warning.
                            var message =
                                MessageFactory.CreateMessage(new InvalidTeilstreckenException(ts,
                                        DitaText.AW_DruckleitungFließgeschwindigkeitsbereichverlassen(
                                            vTeilstrecke.InMeterProSec.ToString("F2"))),
                                    MessageLevel.Information);

                            messages.Add(message);
                        }
                    }
                }
                return messages;
            }
        }
}
