/*
 * Extends a fluid flow path with its end component and a try-style getter for the thermal consumer
 * it may lead to.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    public interface IHeizungsFließweg : IFluidFließweg, IAusgelegterFließweg
    {
        IThermischerVerbraucher TryGetVerbraucher();
        IEndbauteil GetEndbauteil();
    }
}
