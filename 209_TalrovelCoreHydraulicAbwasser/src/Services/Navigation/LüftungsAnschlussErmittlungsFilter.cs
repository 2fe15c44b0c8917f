using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;

/// <summary>
/// Ermittelt Anschlüsse von Teilstrecken.
/// </summary>
public class LüftungsAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
{
    /// <summary> Ctor. </summary>
    public LüftungsAnschlussErmittlungsFilter()
        : base(new LüftungsNavigator())
    {
    }

    /// <inheritdoc/>
    // Ermittelt den Ausgangsanschluss im Fließweg vom Bauteil zum Anschluss.
    protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
    {
        static bool IstLüftungsStartBauteil(Anschluss anschluss)
        {
            return anschluss.Einbauteil.HauptBauteil is LüftungsStartBauteil;
        }

        // The extra predicate also admits Luft (vent) connections that sit on a node shared with
        // wastewater components.
        return base.ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien.ToArray(), IstLüftungsStartBauteil, IstMitAbwasserVerbundenerLüftungsAnschluss);
    }

    private static bool IstMitAbwasserVerbundenerLüftungsAnschluss(Anschluss anschluss)
    {
        // True only for a Luft (vent) connection on a node where at least one attached component has a
        // connection of another medium.
        if (anschluss.Medium != Common.Domaintypes.Hydraulik.Medium.Luft)
            return false;

        if (anschluss.Node is null)
            return false;

        // A node whose components carry only Luft (vent) connections lies inside the ventilation
        // network and is not a start.
        if (anschluss.Node.AngeschlosseneEinbauteile.All(eb => eb.HauptBauteil.Anschlüsse.All(a => a.Medium == Common.Domaintypes.Hydraulik.Medium.Luft)))
            return false;

        return true;
    }

    protected override bool KannVonAnschlussZuAnderenHauptBauteilenNavigiertWerden(Anschluss anschluss)
    {
        // Beyond the base rule, navigation may also leave a Luft pipe segment that joins a
        // SchmutzWasser segment.
        if (base.KannVonAnschlussZuAnderenHauptBauteilenNavigiertWerden(anschluss))
        {
            return true;
        }

        if (IstMitSwVerbundenesPipeSegment(anschluss))
        {
            return true;
        }

        return false;
    }

    private bool IstMitSwVerbundenesPipeSegment(Anschluss anschluss)
    {
        if (anschluss.Einbauteil.HauptBauteil is PipeSegment pipeSegment)
        {
            if (pipeSegment.Medium == Common.Domaintypes.Hydraulik.Medium.Luft)
            {
                // Only pipe segments attached to this connection are checked, so other components
                // carrying SchmutzWasser do not count.
                if (anschluss.AngeschlosseneEinbauteile.OfType<PipeSegment>().Any(b => b.Medium == Common.Domaintypes.Hydraulik.Medium.Schmutzwasser))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <inheritdoc />
    protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
    {
        // Such a segment connection is itself the start, and no search inside the component is
        // done.
        if (IstMitSwVerbundenesPipeSegment(anschluss))
        {
            return [anschluss];
        }

        // Keeps only Luft venting connections and outlet connections of any medium.
        return SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false)
            .Where(a => (a.Medium == Common.Domaintypes.Hydraulik.Medium.Luft && a.Anschlusstyp == Anschlusstyp.Abwasser) ||
                        a.Anschlusstyp == Anschlusstyp.Ausgang)
            .ToArray();
    }
}
