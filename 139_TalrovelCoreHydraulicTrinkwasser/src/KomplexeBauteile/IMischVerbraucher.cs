using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;

public interface IMischVerbraucher : IVerbraucher, IBauteilMitProdukt
{
    MischVerbraucherMerkmale Merkmale { get; }
    /// <summary>
    /// Hides IBauteilMitProdukt.Produkt with the narrower tap type; code holding only
    /// IBauteilMitProdukt still sees the base member.
    /// </summary>
    new IEntnahmeArmatur Produkt { get; }
        
    /// <summary>
    /// The cold and hot parts of the mixing tap are each exposed as their own single consumer.
    /// </summary>
    IEinzelVerbraucher KaltVerbraucherEinbauteil { get; }
    IEinzelVerbraucher WarmVerbraucherEinbauteil { get; }
}
