/*
 * Specialises the regulating-valve authority check for static thermostat valves. It supplies the
 * valve lookup for a section, the minimum and maximum authority taken from the balancing options,
 * and the success text that quotes both limits in percent.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Common.Domaintypes;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;


namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;

public class ThermostatInAutoritätsBereichValidierungsRegel : RegulierVentilInAutoritätsBereichValidierungsRegel
{
    /// <summary>
    /// SingleOrDefault gives null for a section without a static thermostat valve and throws if a
    /// section holds more than one.
    /// </summary>
    protected override StatischesHeizungsRegulierVentil TryGetVentil(Teilstrecke ventilTeilstrecke)
    {
        return ventilTeilstrecke.Einbauteile.OfType<StatischesThermostatventil>().SingleOrDefault();
    }

    protected override Verhältnis GetMinVentilAutorität(HeizungsBerechnungsOptionen berechnungsOptions)
    {
        return berechnungsOptions.AbgleichOptions.ThermostatVentilautoritätMin;
    }

    protected override Verhältnis GetMaxVentilAutorität(HeizungsBerechnungsOptionen berechnungsOptions)
    {
        return berechnungsOptions.AbgleichOptions.ThermostatVentilautoritätMax;
    }

    protected override DitaText ErzeugeAlleVentileInAutoritätsBereichSuccessMessage(Verhältnis minAutorität, Verhältnis maxAutorität)
    {
        // Both limits are formatted with no decimal places, so a percentage of 29.6 appears as
        // "30".
        return DitaTextFactory.ThermostatVentileInAutoritaetsBereich_Success(minAutorität.InProzent.ToString("F0"), maxAutorität.InProzent.ToString("F0"));
    }
}
