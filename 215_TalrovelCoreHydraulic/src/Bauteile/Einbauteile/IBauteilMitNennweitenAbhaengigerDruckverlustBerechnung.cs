/*
 * Sizable product component that also exposes an IArmaturMitNennweitenAbhängigenDruckverlust
 * object for pressure loss that depends on nominal size.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{   
    public interface IBauteilMitNennweitenAbhängigerDruckverlustBerechnung : IBauteilMitZuDimensionierendemProdukt
    {
        IArmaturMitNennweitenAbhängigenDruckverlust DruckverlustBerechnung { get; }
    }
}
