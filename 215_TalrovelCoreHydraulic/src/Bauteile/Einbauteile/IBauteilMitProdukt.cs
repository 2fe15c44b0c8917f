/*
 * Material-list component that holds a product: Produkt reads it, SetProdukt replaces it, and
 * TryGetProduktfolge asks the given provider for the matching product sequence.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IBauteilMitProdukt : IMaterialListenBauteil
    {
        IProdukt Produkt { get; }       
        void SetProdukt(IProdukt produkt);
        // ReSharper disable once UnusedMemberInSuper.Global -> via Automatismus aufgerufen.        
        Produktfolge TryGetProduktfolge(IProduktfolgeProvider produktfolgeProvider);
    }
}
