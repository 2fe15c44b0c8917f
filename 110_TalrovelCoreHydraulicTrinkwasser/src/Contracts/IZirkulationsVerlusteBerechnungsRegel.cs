/*
 * Written from its callers (the circulation design and the kernel's registration): sums the heat losses of the
 * sections of the given circulation circuits in one operating case.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Contracts
{
    using System.Collections.Generic;
    using Core.Hydraulic.Fluid.Teilstrecken;
    using Core.Hydraulic.Teilstrecken;
    using Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
    using Talrovel.Common.Domaintypes;

    public interface IZirkulationsVerlusteBerechnungsRegel
    {
        Leistung BerechneZirkulationsKreisVerluste(IEnumerable<ITrinkwasserZirkulationsKreis> zirkulationsKreise, BetriebsFall betriebsFall, IDictionary<FluidTeilstrecke, Leistung> teilstreckenWärmeverluste);
    }
}
