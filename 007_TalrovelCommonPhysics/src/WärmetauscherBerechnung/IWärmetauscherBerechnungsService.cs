/*
 * Contract that computes the output power of a heat exchanger from a fluid, the exchanger and the
 * status of its primary and secondary sides.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung
{
    public interface IWärmetauscherBerechnungsService
    {
        Domaintypes.Leistung BerechneWärmetauscherLeistung(IFluid fluid, IWärmetauscher wärmetauscher, StatusWärmetauscherSeite primärStatus, StatusWärmetauscherSeite sekundärStatus);
    }
}
