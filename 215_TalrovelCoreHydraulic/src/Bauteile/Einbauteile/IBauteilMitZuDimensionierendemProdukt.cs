/*
 * Product-holding component whose assigned article can be removed again through ClearArtikel.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IBauteilMitZuDimensionierendemProdukt : IBauteilMitProdukt
    {   
        void ClearArtikel();
    }
}
