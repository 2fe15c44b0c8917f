/*
 * Declares an apparatus whose pressure loss is computed per BetriebsFall from a design flow and an
 * optional control difference. It combines the nominal-size-independent pressure loss contract
 * with the pipe network component contract.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    public interface IApparateDruckverlust : INennweitenUnabhängigerDruckverlust, IRohrnetzBauteil
    {
        DruckVerlust BerechneDruckverlust(BetriebsFall betriebsFall, Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null);
    }
}
