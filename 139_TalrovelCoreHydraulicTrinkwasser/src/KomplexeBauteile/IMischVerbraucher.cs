using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;

public interface IMischVerbraucher : IVerbraucher
{
    MischVerbraucherMerkmale Merkmale { get; }
    /// <summary>
    /// Hides IVerbraucher.Produkt with the narrower tap type; code holding only IVerbraucher still
    /// sees the base member.
    /// </summary>
    new IEntnahmeArmatur Produkt { get; }
        
    /// <summary>
    /// The cold and hot parts of the mixing tap are each exposed as their own single consumer.
    /// </summary>
    IEinzelVerbraucher KaltVerbraucherEinbauteil { get; }
    IEinzelVerbraucher WarmVerbraucherEinbauteil { get; }
}
