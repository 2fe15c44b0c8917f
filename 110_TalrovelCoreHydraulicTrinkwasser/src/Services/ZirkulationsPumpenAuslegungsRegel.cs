/*
 * Designs one circulation pump for each hydraulic network. For each network it sums each circuit's
 * pressure loss over its segments in the circulation operating case and finds the single pump
 * among the circuits' segments. It sets the network's operating point from the flow at the pump
 * segment and the largest circuit loss, then lets the pump product rule pick the best matching
 * product.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Messages.Services;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services;

public class ZirkulationsPumpenAuslegungsRegel
{
    readonly PumpenProduktErmittlungsRegel _pumpenProduktErmittlungsRegel;

    public ZirkulationsPumpenAuslegungsRegel(PumpenProduktErmittlungsRegel pumpenProduktErmittlungsRegel)
    {
        _pumpenProduktErmittlungsRegel = pumpenProduktErmittlungsRegel;
    }

    public void Execute(IEnumerable<IHydraulischesNetz> hydraulischenetze, IRohrfolgeErmittler rohrfolgeErmittler, IFluid fluid
        , BetriebsFall zirkulationsBetriebsFall)
    {
        foreach (var hydraulischesNetz in hydraulischenetze)
        {
            var kreisDruckVerluste = hydraulischesNetz.ZirkulationsKreise.Select(zirkulationsKreis => 
                new { ZirkulationsKreis = zirkulationsKreis, Druckverlust = GetDruckverlustZirkulationskreis(zirkulationsKreis, zirkulationsBetriebsFall) }).ToArray();

            // Segments shared by several circuits are searched once; the result maps each pump
            // found to the segment that holds it.
            var pumpenUndTeilstrecken = PumpenProduktErmittlungsRegel.ErmittlePumpenInklusiveTeilstrecke(kreisDruckVerluste.SelectMany(zk => zk.ZirkulationsKreis.Teilstrecken).Distinct());

            // Zero pumps or more than one pump throw, which also stops the networks not yet
            // processed.
            if (pumpenUndTeilstrecken.Count != 1)
                throw new FehlendesBauteilInTeilstreckenException(nameof(Pumpe).ToUpper(), hydraulischesNetz.Teilstrecken, DitaTextFactory.GenauEinePumpeProHydraulischemKreis());

            var pumpeUndTeilstrecke = pumpenUndTeilstrecken.Single();
            var pumpe = pumpeUndTeilstrecke.Key;
            var teilstrecke = pumpeUndTeilstrecke.Value;

            // The pump must cover the worst circuit: circuit losses of 120 hPa and 180 hPa give a
            // head of 180 hPa.
            var max = kreisDruckVerluste.Max(z => z.Druckverlust);

            var trinkwasserTeilstreckenDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten();

            // The volume flow at the pump segment must already be set for this operating case when
            // this runs.
            hydraulischesNetz.BetriebsPunkt = new BetriebsPunkt(trinkwasserTeilstreckenDaten.Volumenstrom!.Value, max);

            // The operating point is passed as a lambda that reads the network's BetriebsPunkt at
            // the time the rule calls it.
            _pumpenProduktErmittlungsRegel.SetzeAmBestenPassendesProdukt(pumpe, teilstrecke, rohrfolgeErmittler, () => hydraulischesNetz.BetriebsPunkt!, fluid, true);
        }
    }

    /// <summary>
    /// A circuit's loss is the plain sum of the drinking-water pressure losses of all its segments
    /// in the given operating case.
    /// </summary>
    DruckVerlust GetDruckverlustZirkulationskreis(IZirkulationsKreis zirkulationsKreis, BetriebsFall zirkulationsBetriebsFall)
    {
        return zirkulationsKreis.Teilstrecken.Sum(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().GetDruckVerlust());
    }
}
