/*
 * Checks every differential pressure regulator in the design result's segments against its allowed
 * range. Execute hands all segments to ÜberprüfeDruckbereich, which walks each segment's
 * components and keeps those of type DifferenzdruckRegler. It compares each regulator's
 * HinterDruckDifferenzSoll with its maximum and minimum. Each bound that is crossed produces one
 * Error message attached to the regulator, with the bound and the amount of deviation formatted in
 * hPa.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;

using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Prüft, ob der Differenzdruck der Armatur im zulässigem Bereich liegt.
    /// </summary>
    public class DruckbereichsValidierungsRegel : HeizungErgebnisValidierungsRegel
    {
        public DruckbereichsValidierungsRegel()
            : base("Druckbereichs-Validierung", "Prüft, ob der Differenzdruck der Armatur im zulässigem Bereich liegt.")
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            var nachrichten = new List<IMessage>();

            nachrichten.AddRange(ÜberprüfeDruckbereich(heizungsAuslegungsErgebnis.Teilstrecken));

            return nachrichten;
        }

        /// <summary>
        /// Returns a fully built list; a regulator missing any of the values it needs is skipped
        /// rather than reported.
        /// </summary>
        internal IEnumerable<IMessage> ÜberprüfeDruckbereich(IEnumerable<Teilstrecke> teilstrecken)
        {
            var nachrichten = new List<IMessage>();

            foreach (var teilstrecke in teilstrecken)
            {
                // OfType filters by runtime type, so derived regulator types are included and all
                // other components are ignored.
                foreach (var ventil in teilstrecke.Bauteile.OfType<DifferenzdruckRegler>())
                {
                    // The measured value only gates the check: without it nothing is compared,
                    // although the comparison itself uses the setpoint below.
                    if (ventil.DifferenzDruckIstWert.HasValue)
                    {
                        if (ventil.HinterDruckDifferenzSoll.HasValue)
                        {
                            var differenzDruck = ventil.HinterDruckDifferenzSoll.Value;
                            // Each bound is optional and tested on its own, so a missing maximum
                            // still lets the minimum be checked.
                            if (ventil.MaximalerDifferenzDruck.HasValue)
                            {
                                // The comparison is strict, so a setpoint equal to the maximum
                                // passes.
                                if (differenzDruck > ventil.MaximalerDifferenzDruck.Value)
                                {
                                    // The excess is reported as a positive amount: a setpoint 30
                                    // hPa above the maximum gives 30 hPa.
                                    var ueberschreitung = differenzDruck - ventil.MaximalerDifferenzDruck.Value;
                                    var meldung = MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(ventil,
                                        Talrovel.Messages.Services.DitaTextFactory.RegulierventilDifferenzDruckBereichUebergabeUeberschritten(
                                            ventil.MaximalerDifferenzDruck.Value.GetGlobalDisplayStringInHPa(),
                                            ueberschreitung.GetGlobalDisplayStringInHPa())), MessageLevel.Error);
                                    nachrichten.Add(meldung);
                                }
                            }

                            if (ventil.MinimalerDifferenzdruck.HasValue)
                            {
                                if (differenzDruck < ventil.MinimalerDifferenzdruck.Value)
                                {
                                    // The subtraction is reversed so the shortfall is positive
                                    // too: a minimum of 100 hPa and a setpoint of 80 hPa give 20
                                    // hPa.
                                    var unterschreitung = ventil.MinimalerDifferenzdruck.Value - differenzDruck;
                                    var meldung = MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(ventil,
                                        Talrovel.Messages.Services.DitaTextFactory.RegulierventilDifferenzDruckBereichUebergabeUnterschritten(
                                            ventil.MinimalerDifferenzdruck.Value.GetGlobalDisplayStringInHPa(),
                                            unterschreitung.GetGlobalDisplayStringInHPa())), MessageLevel.Error);
                                    nachrichten.Add(meldung);
                                }
                            }
                        }
                    }
                }
            }

            return nachrichten;
        }
    }
}
