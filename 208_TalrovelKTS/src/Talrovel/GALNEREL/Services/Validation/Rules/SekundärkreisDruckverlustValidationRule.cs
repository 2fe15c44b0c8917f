/*
 * Computes the secondary-side pressure loss of the ThermoBox at the DIN peak flow and stores it on
 * the calculation result. When that loss exceeds the allowed maximum, it throws
 * GalnerelMaximalerDruckverlustÜberschrittenValidationException carrying the loss.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.GALNEREL.Exceptions;
using Talrovel.GALNEREL.Services.Berechnung;

namespace Talrovel.GALNEREL.Services.Validation.Rules
{
    internal class SekundärkreisDruckverlustValidationRule : ValidationRule
    {
        #region implemented abstract members of ValidationRule

        internal override void Validate(
            BerechnungsErgebnis berechnungsErgebnis,
            DruckVerlust? maximalerDruckverlust = null,
            Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            if (!maximalerDruckverlust.HasValue)
            {
                // When the caller supplies no limit, the one from ThermoBoxOptionen is used.
                maximalerDruckverlust = berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.GetMaximalerDruckVerlust();
            }

            // The last entry of KvWerteSekundär is taken, and Last throws if the sequence is
            // empty.
            var kvWert = berechnungsErgebnis.GalnerelBaugruppe.ThermoBox.Produkt.KvWerteSekundär.Last();

            Nullable<Volumenstrom> volumenstromExtrahiert =
                berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN;

            // Reading Value throws InvalidOperationException when no peak flow is set.
            DruckVerlust errechneterDruckverlust = HydraulicCalculator.BerechneDruckverlust(kvWert, volumenstromExtrahiert.Value);
            // The loss is stored before the comparison, so it stays on the result even when the
            // check then throws.
            berechnungsErgebnis.SekundärseitigerDruckverlust = errechneterDruckverlust;

            // The comparison is in hPa and strict, so a loss equal to the limit passes.
            if (errechneterDruckverlust.InHPa > maximalerDruckverlust.Value.InHPa)
            {
                throw new GalnerelMaximalerDruckverlustÜberschrittenValidationException(
                    string.Format(
                        "Der sekundärseitige Druckverlust von {0:f0} hPa bei Spitzenvolumenstrom überschreitet {1:f0} hPa.",
                        errechneterDruckverlust.InHPa,
                        maximalerDruckverlust.Value.InHPa),
                    errechneterDruckverlust);
            }
        }

        #endregion
    }
}
