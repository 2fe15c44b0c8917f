/*
 * Rejects a calculation result whose PWH temperature in the disinfection case lies below
 * ThermoboxBerechnung.DefaultTemperaturDesinfektionVorlauf. A result without that temperature
 * passes unchecked.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.GALNEREL.Exceptions;
using Talrovel.GALNEREL.Services.Berechnung;

namespace Talrovel.GALNEREL.Services.Validation.Rules
{
    using Talrovel.GALNEREL.Services.Berechnung.Thermobox;

    public class PwhTemperaturBeiDesinfektionValidationRule : ValidationRule
    {
        internal override void Validate(
            BerechnungsErgebnis berechnungsErgebnis,
            DruckVerlust? maximalerDruckverlust = null,
            Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            if (berechnungsErgebnis.PwhTemperaturDesinfektionsfall.HasValue)
            {
                if (berechnungsErgebnis.PwhTemperaturDesinfektionsfall.Value < ThermoboxBerechnung.DefaultTemperaturDesinfektionVorlauf)
                {
                    // The reached temperature is truncated to whole degrees for the message, so
                    // 57.9 °C is shown as 57.
                    throw new GalnerelValidationException(string.Format(
                        "Im Desinfektionsfall kann nur eine PWH Temperatur von {0:f0} °C erreicht werden.",
                        Math.Truncate(berechnungsErgebnis.PwhTemperaturDesinfektionsfall.Value.InGradC)));
                }
            }
        }
    }
}
