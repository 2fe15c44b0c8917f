/*
 * Contract for parts with a thermostat head: its current link, a readable RegelDifferenz with a
 * flag for whether it is fixed, and the fixed head selections.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

public interface IHatThermostatKopf
{
    DatanormLink ThermostatKopf { get; set; }
    double? RegelDifferenz { get; }
    bool HatFestgelegteRegelDifferenz { get; }
    DatanormLink FestgelegterDatanormLinkThermostatKopf { get; set; }
    string FestgelegteProduktfolgeIdThermostatKopf { get; set; }
}
