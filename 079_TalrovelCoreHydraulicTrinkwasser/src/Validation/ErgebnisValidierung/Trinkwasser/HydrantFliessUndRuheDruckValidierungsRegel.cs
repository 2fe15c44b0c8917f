/*
 * Walks every withdrawal flow path of a design result and takes the main component of the path's
 * consumer. For hydrants of type S or type F, it compares the path's computed flow pressure and
 * static pressure with the maximum values set for that hydrant type in the options. Each exceeded
 * limit yields its own error message, which names the hydrant, the limit and the excess, both
 * formatted in hPa. One hydrant can therefore produce zero, one or two messages. Paths without a
 * consumer, with another kind of main component or with no last Teilstrecke are skipped without a
 * message.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Messages.Contracts;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Validierung, ob der max. Fließ- und RuheDruck überschritten wurde.
    /// </summary>
    internal class HydrantFließUndRuheDruckValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public HydrantFließUndRuheDruckValidierungsRegel() :base("HydrantFließUndRuheDruckValidierung", "Überprüft, ob der max. Fließdruck und der max. Ruhedruck überschritten wurden.")
        {
        }

        /// <summary>
        /// Führt die Validierungsregel aus.
        /// </summary>
        /// <param name="trinkwasserAuslegungsErgebnis">Auslegungsergebnis</param>
        /// <param name="options">trinkwasserOptionen</param>
        /// <returns>Ggf. Validierungsmeldungen.</returns>
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();
            // Only IEntnahmeFließweg entries are checked; any other kind of flow path in the
            // result is ignored.
            foreach (var fließweg in trinkwasserAuslegungsErgebnis.Fließwege.OfType<IEntnahmeFließweg>())
            {
                var verbraucher = fließweg.GetVerbraucher();
                // A withdrawal flow path without a consumer has no component to attach a message
                // to, so it is skipped.
                if (verbraucher == null)
                    continue;
                var hydrant = verbraucher.HauptBauteil;
                Druck druckAnHydrantTypSoll;
                Druck druckAnHydrantTypRuhedruckSoll;
                // The hydrant type selects which pair of limits from options.HydrantenOptionen
                // applies. Any other main component, including other consumer types, leaves this
                // iteration here, so no pressures are compared for it.
                if (hydrant is HydrantTypS)
                {
                    druckAnHydrantTypSoll = options.HydrantenOptionen.TypS.MaxFließDruck;
                    druckAnHydrantTypRuhedruckSoll = options.HydrantenOptionen.TypS.MaxRuheDruck;
                }
                else if (hydrant is HydrantTypF)
                {
                    druckAnHydrantTypSoll = options.HydrantenOptionen.TypF.MaxFließDruck;
                    druckAnHydrantTypRuhedruckSoll = options.HydrantenOptionen.TypF.MaxRuheDruck;
                }
                else
                {
                    continue;
                }

                // A flow path whose Teilstrecken are empty, or whose last entry is null, gets no
                // pressure check.
                if (                    fließweg.Teilstrecken.LastOrDefault()                    == null)

                    continue;

                // Both pressures are read from the flow path, not from the hydrant, so they
                // reflect the computed design result for this path.
                var druckAnHydrantTypIst = fließweg.GetFließdruck();
                var druckAnHydrantRuhedruckIst = fließweg.GetRuhedruck();

                // The comparison is strict, so a pressure equal to the limit passes. Example: with
                // a limit of 5000 hPa and a computed flow pressure of 5300 hPa, the difference of
                // 300 hPa is placed in the message next to the limit.
                if (druckAnHydrantTypIst > druckAnHydrantTypSoll)
                {
                    var differenz = druckAnHydrantTypIst - druckAnHydrantTypSoll;
                    var messageText = DitaTextFactory.HydrantFliessdruckUeberschritten(druckAnHydrantTypSoll
                                                                                            .GetGlobalDisplayStringInHPa()
                                                                                            ,
                                                                                       hydrant.DisplayName,
                                                                                       differenz
                                                                                            .GetGlobalDisplayStringInHPa());
                    // The message is raised at Error level and refers to the hydrant through the
                    // exception object.
                    var message =
                        MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithoutDeleteQuickFix(hydrant, messageText),
                            MessageLevel.Error);
                    messages.Add(message);
                }
                // This is checked independently of the flow pressure, so both errors can be
                // reported for the same hydrant.
                if (druckAnHydrantRuhedruckIst > druckAnHydrantTypRuhedruckSoll)
                {
                    var differenz = druckAnHydrantRuhedruckIst - druckAnHydrantTypRuhedruckSoll;
                    var messageText =
                        DitaTextFactory.HydrantRuhedruckUeberschritten(druckAnHydrantTypRuhedruckSoll
                                                                            .GetGlobalDisplayStringInHPa(),
                                                                       hydrant.DisplayName,
                                                                       differenz
                                                                            .GetGlobalDisplayStringInHPa());
                    var message =
                        MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithoutDeleteQuickFix(hydrant, messageText),
                            MessageLevel.Error);
                    messages.Add(message);
                }
            }

            // The list is returned filled, and it is empty when no hydrant exceeds a limit.
            return messages;
        }
    }
}
