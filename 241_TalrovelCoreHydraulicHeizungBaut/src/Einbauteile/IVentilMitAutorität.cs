/*
 * Contract for valves reporting a nullable valve authority ratio, together with the target and
 * actual total pressure losses for that authority.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

public interface IVentilMitAutorität
{
    DruckVerlust? VentilautoritätsGesamtDruckVerlustSoll { get; }
    DruckVerlust? VentilautoritätsGesamtDruckVerlustIst { get; }
    Verhältnis? Ventilautorität { get; }
}
