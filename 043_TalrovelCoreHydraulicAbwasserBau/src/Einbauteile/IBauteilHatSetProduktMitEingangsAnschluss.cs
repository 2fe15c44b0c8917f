/*
 * Lets a component be assigned a product together with the Anschluss that acts as its inlet.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface IBauteilHatSetProduktMitEingangsAnschluss
    {
        void SetProdukt(IProdukt produkt, Anschluss eingangsAnschluss);
    }
}
