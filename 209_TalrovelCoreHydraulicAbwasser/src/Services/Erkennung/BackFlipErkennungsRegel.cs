/*
 * Marks bottom-turn fittings as back flips. For each wastewater flow path it walks the sections in
 * flow direction and passes each section to TryErkenneBackFlipBauteil together with the section
 * before it. The first BottomTurnBackFlip of a section that directly follows a gradient section is
 * flagged.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;

using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;

public class BackFlipErkennungsRegel
{
    public void Execute(IEnumerable<IAbwassersystemFließweg> teilstreckenModellFließwege)
    {
        var abwasserSystemFließwege = teilstreckenModellFließwege.Where(fw => fw.Medium == Medium.Abwasser);

        foreach (var fließweg in abwasserSystemFließwege)
        {
            // This stays null for the first section of each path, so that section is never checked
            // as following a gradient.
            AbwasserTeilstrecke? vorhergehendeTs = default;
            var abwasserTeilstrecken = fließweg.TeilstreckenInFließrichtung();
            foreach (var teilstrecke in abwasserTeilstrecken)
            {

                TryErkenneBackFlipBauteil(teilstrecke, vorhergehendeTs);

                vorhergehendeTs = teilstrecke;
            }
        }
    }


    internal void TryErkenneBackFlipBauteil(AbwasserTeilstrecke teilstrecke, AbwasserTeilstrecke? vorhergehendeTeilstrecke)
    {
        // A null predecessor also fails this comparison and returns early.
        if (vorhergehendeTeilstrecke?.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Gefaell)
        {
            return; // BackFlip liegt am "unteren" Endknoten des Gefaell
        }

        // Only the first matching fitting of the section is flagged; any further ones stay
        // unchanged.
        var backFlip = teilstrecke.Bauteile.OfType<BottomTurnBackFlip>().FirstOrDefault();
        if (backFlip == null) return;

        if (!backFlip.IsBackFlip)
        {
            backFlip.IsBackFlip = true;
        }
    }
}
