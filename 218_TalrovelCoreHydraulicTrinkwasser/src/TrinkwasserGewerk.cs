using Talrovel.Core.Hydraulic.Services.GewerkModel;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts;

public static class TrinkwasserGewerk
{
    public static Gewerk Gewerk { get; } = new("Trinkwasser");
}
