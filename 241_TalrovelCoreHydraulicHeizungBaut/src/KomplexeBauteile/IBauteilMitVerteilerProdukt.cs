namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.Produktdaten.Verteiler;

    public interface IBauteilMitVerteilerProdukt
        : IBauteilMitProdukt,
        IMaterialListenBauteil,
        IRohrnetzBauteil,
        IBeschriftbar,
        IBauteilMitDatanormLink,
        IBauteilMitUnterbauteilen
    {
        IVerteiler? Produkt { get; }

        KvWert? KvWert { get; }
    }
}
