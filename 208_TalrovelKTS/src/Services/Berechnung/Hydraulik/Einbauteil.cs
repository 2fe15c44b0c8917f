/*
 * Base type for the parts of a pipe section. Each subclass returns its own pressure loss for a
 * given volume flow, and some read the pipe from Teilstrecke.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik;

internal abstract class Einbauteil
{
    public string Name { get; set; }

    public Teilstrecke Teilstrecke { get; set; }

    public abstract DruckVerlust BerechneDruckabfall(Volumenstrom volumenstrom);
}
