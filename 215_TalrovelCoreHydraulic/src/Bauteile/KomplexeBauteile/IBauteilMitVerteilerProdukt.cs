/*
 * Product component with sub-components that redeclares its product as an IVerteiler distributor,
 * hiding the base Produkt, and adds an optional Kv value.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Verteiler;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
    public interface IBauteilMitVerteilerProdukt: IBauteilMitProdukt, IBauteilMitUnterbauteilen
    {
        new IVerteiler Produkt { get; }
        KvWert? KvWert { get; }
    }
}
