/*
 * Rejects a circulation system that contains automatic regulating valves both with and without an
 * actuator. The per-circuit overload yields nothing, so the check runs only across a whole system
 * and gathers valves from all of its circuits.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser {
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Fluid.Contracts;
    using Talrovel.Core.Hydraulic.Services.Exceptions;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;

    public class KeineGemischtenAutomatischenRegulierVentileZirkulationsKreisValidierungsRegel
        : ZirkulationsKreisValidierungsRegel {
        public KeineGemischtenAutomatischenRegulierVentileZirkulationsKreisValidierungsRegel()
            : base(
                "Keine gemischten automatischen Regulierventile in einer Zirkulationsanlage",
                "Prüft, dass jede Zirkulationsanlage keine gemischten automatischen Regulierventile hat. Entweder automatische Regulierventile mit Antrieb oder ohne.") {
        }

        /// <summary>
        /// Mixing is judged across circuits, so a single circuit has nothing to report on its own.
        /// </summary>
        public override IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis) {
            return Enumerable.Empty<IMessage>();
        }

        public override IEnumerable<IMessage> Validate(IZirkulationsAnlage zirkulationsAnlage) {
            var automatischesRegulierVentil = zirkulationsAnlage.ZirkulationsKreise.SelectMany(kreis => kreis.Bauteile.OfType<AutomatischesRegulierVentilMitAntrieb>()).ToArray();

            // Except only compiles here because a valve with actuator is also an automatic
            // regulating valve. Removing those leaves the valves without actuator, and Except
            // drops any repeats as well.
            var automatischesRegulierVentilOhneAntrieb = zirkulationsAnlage.ZirkulationsKreise.SelectMany(
                kreis => kreis.Bauteile.OfType<AutomatischesRegulierVentil>())
                                                                           .Except(automatischesRegulierVentil)
                                                                           .ToArray();

            // A system that uses only one kind, or none, passes. A mixed system gets exactly one
            // error, however many valves of each kind it has.
            if (automatischesRegulierVentilOhneAntrieb.Any()
                && automatischesRegulierVentil.Any()) {
                yield return MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithReplaceQuickFix(
                        "S_STRANGREGAUTOVENTIL_ANTRIEB",
                        automatischesRegulierVentilOhneAntrieb,
                        DitaTextFactory.TW_UnerlaubteMischungVonAutoRegulierventilen(
                            automatischesRegulierVentilOhneAntrieb.First().DisplayName,
                            automatischesRegulierVentil.First().DisplayName)
                        ),
                    MessageLevel.Error);
            }
        }
    }
}
