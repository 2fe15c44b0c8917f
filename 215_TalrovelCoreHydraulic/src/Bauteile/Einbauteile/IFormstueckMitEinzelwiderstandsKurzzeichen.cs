/*
 * Fitting contract that carries a resistance short code and declares its own SetProdukt and
 * ClearArtikel members without inheriting the product component interfaces.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{    
    public interface IFormstückMitEinzelwiderstandsKurzzeichen: IFormstückBauteil
    {
        EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen { get; }
        void SetProdukt(IProdukt produkt);
        void ClearArtikel();
    }
}
