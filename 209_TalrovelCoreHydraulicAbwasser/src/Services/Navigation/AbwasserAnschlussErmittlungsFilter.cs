/*
 * Adapts the general connection-finding filter to wastewater networks. The constructor gives the
 * base an AbwasserNavigator. Start connections are searched over that navigator's visitable media,
 * and a connection qualifies when its main component is an IAbwasserRoot. Start connections found
 * inside a component are narrowed to collecting-wastewater media, or to undefined-medium
 * connections on a root component.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;

/// <summary>
/// Ermittelt Anschlüsse von Teilstrecken.
/// </summary>
public class AbwasserAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
{
    /// <summary> Ctor. </summary>
    public AbwasserAnschlussErmittlungsFilter()
        : base(new AbwasserNavigator())
    {
    }

    /// <inheritdoc/>
    // Ermittelt den Ausgangsanschluss im Fließweg vom Bauteil zum Anschluss.
    protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
    {
        static bool IstAbwasserStartBauteil(Anschluss anschluss)
        {
            return anschluss.Einbauteil.HauptBauteil is IAbwasserRoot;
        }

        // The media array is taken from the navigator, so changing BesuchbareMedien changes which
        // media are searched here.
        return base.ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien.ToArray(), IstAbwasserStartBauteil);
    }

    /// <inheritdoc />
    protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
    {
        // Because && binds tighter than ||, an undefined-medium connection passes only when its
        // component's main component is a root. A null Bauteil makes that test false.
        return SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, true)
            .Where(a => a.Medium.IstAbwasserSammelMedium() ||
                        a.Medium == Medium.Undefined && a.Bauteil?.HauptBauteil is IAbwasserRoot);
    }
}
