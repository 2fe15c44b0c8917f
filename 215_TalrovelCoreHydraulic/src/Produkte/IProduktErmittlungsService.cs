/*
 * Service contract that sets a component's product, given a technical-data repository and the
 * Datanorm link to use.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Material.TechnicalData.Repositories;


namespace Talrovel.Core.Hydraulic.Produkte
{
    public interface IProduktErmittlungsService
    {
        void SetProdukt(ITechnischeDatenRepository technischeDatenRepository,
            IBauteilMitDatanormLink bauteil, DatanormLink datanormLink);
    }
}
