/*
 * Computes the ThermoBox's secondary-side pressure loss at the peak flow rate, stores it on the
 * result and throws when it exceeds the allowed maximum.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.Services.Validation.Rules
{
    internal class SekundärkreisDruckverlustValidationRule : ValidationRule
    {
        internal override void Validate(
            BerechnungsErgebnis berechnungsErgebnis,
            DruckVerlust? maximalerDruckverlust = null,
            Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            // Without a limit from the caller, the ThermoBox options supply it.
            if (!maximalerDruckverlust.HasValue)
            {
                maximalerDruckverlust = berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.GetMaximalerDruckVerlust();
            }

            DruckVerlust druckVerlust = berechnungsErgebnis.KtsBaugruppe.ThermoBox.Produkt.DruckverlustSekundär.BerechneDruckverlust(
                berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN.Value);
            // Written before the comparison, so the result carries the loss even when the check
            // then throws.
            berechnungsErgebnis.SekundärseitigerDruckverlust = druckVerlust;
            // Compared in hPa, and equal values pass; the exception also carries the computed loss
            // for the caller.
            if (druckVerlust.InHPa > maximalerDruckverlust.Value.InHPa)
            {
                throw new KtsMaximalerDruckverlustÜberschrittenValidationException(
                    $"Der sekundärseitige Druckverlust von {druckVerlust.InHPa:f0} hPa bei Spitzenvolumenstrom überschreitet {maximalerDruckverlust.Value.InHPa:f0} hPa.",
                    druckVerlust);
            }
        }
    }
}
