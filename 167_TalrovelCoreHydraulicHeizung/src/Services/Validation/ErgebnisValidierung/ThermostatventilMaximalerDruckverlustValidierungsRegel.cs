/*
 * Emits a warning for each thermostat valve whose section's computed thermostat-valve pressure
 * loss exceeds the valve's own maximum differential pressure. Execute walks the sections of the
 * design result lazily with yield. It skips sections that have no thermostat valve or no volume
 * flow, then checks every valve in the remaining sections against the same section loss.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;

public class ThermostatventilMaximalerDruckverlustValidierungsRegel : HeizungErgebnisValidierungsRegel
{
    public ThermostatventilMaximalerDruckverlustValidierungsRegel() 
        : base("Thermostatventil-Druckverlust-Validierung", 
               "Prüft, ob der maximale Druckverlust für ein Thermostatventil "
               + "überschritten wurde.")
    {
    }

    public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
        foreach (var teilstrecke in heizungsAuslegungsErgebnis.Teilstrecken)
        {
            // Materialised once so that the emptiness test and the later loop enumerate the same
            // array.
            var thermostatventile = teilstrecke.Einbauteile.OfType<IThermostatventil>().ToArray();
            if (thermostatventile.Any())
            {
                // A section without a volume flow has no sizing data to compare, so it produces no
                // messages at all.
                if (teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom != null)
                {
                    var druckverlust = teilstrecke.AuslegungsFall.GetHeizungsDaten().DruckverlustThermostatVentil;

                    foreach (var thermostatventil in thermostatventile)
                    {
                        // A valve with no maximum gets null here, and GetMaximalerDruckverlust is
                        // only reached when a value exists.
                        DruckVerlust? maximalerDruckverlust = thermostatventil.MaximalerDifferenzDruck.HasValue
                            ? GetMaximalerDruckverlust(thermostatventil)
                            : (DruckVerlust?)null;
                        // The lifted comparisons are false whenever the maximum is null, so such a
                        // valve never warns; a maximum of zero is excluded as well. For example, a
                        // loss of 12 against a maximum of 10 warns, while 12 against 0 or against
                        // null does not.
                        if (druckverlust > maximalerDruckverlust && maximalerDruckverlust > DruckVerlust.Zero)
                        {
                            yield return MessageFactory.CreateMessage(
                                new UngültigesBauteilProduktException(
                                    thermostatventil,
                                    DitaTextFactory.MaximalerDruckverlustFuerThermostatVentilUeberschritten(((DruckVerlust)maximalerDruckverlust)
                                        .GetGlobalDisplayStringInHPa())),
                                MessageLevel.Warning);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Value throws if the valve has no maximum differential pressure, so callers check for a
    /// value first.
    /// </summary>
    private DruckVerlust GetMaximalerDruckverlust(IThermostatventil thermostatventil)
    {
        return thermostatventil.MaximalerDifferenzDruck.Value;
    }
}
