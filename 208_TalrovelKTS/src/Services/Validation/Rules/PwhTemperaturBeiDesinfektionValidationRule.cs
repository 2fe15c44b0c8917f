/*
 * Rejects a result whose reachable PWH temperature in the disinfection case lies below the default
 * disinfection flow temperature of the Thermobox calculation. A result without that temperature
 * passes unchecked.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using System;

namespace Talrovel.KTS.Services.Validation.Rules
{
    public class PwhTemperaturBeiDesinfektionValidationRule : ValidationRule
    {
        internal override void Validate(
            BerechnungsErgebnis berechnungsErgebnis,
            DruckVerlust? maximalerDruckverlust = null,
            Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            if (berechnungsErgebnis.PwhTemperaturDesinfektionsfall.HasValue)
            {
                if (berechnungsErgebnis.PwhTemperaturDesinfektionsfall < ThermoboxBerechnung.DefaultTemperaturDesinfektionVorlauf)
                {
                    // Math.Truncate drops the fraction before formatting, so 59.9 °C is reported
                    // as 59 °C, not rounded to 60.
                    throw new KtsValidationException($"Im Desinfektionsfall kann nur eine PWH Temperatur von {Math.Truncate(berechnungsErgebnis.PwhTemperaturDesinfektionsfall.Value.InGradC):f0} °C erreicht werden.");
                }
            }
        }
    }
}
