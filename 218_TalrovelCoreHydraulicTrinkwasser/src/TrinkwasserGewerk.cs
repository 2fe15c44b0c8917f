using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.GewerkModel;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts;

public static class TrinkwasserGewerk
{
    // The media are those the drinking-water navigators walk; the option defaults (079) build their
    // section-type settings for each of them.
    public static Gewerk Gewerk { get; } = new("Trinkwasser")
    {
        Medien = new[] { Medium.PWC, Medium.PWH, Medium.PWH_C, Medium.KaltwasserZirkulation, Medium.ColdAndHotWater,
            Medium.ColdAndHotWaterCirculation, Medium.NPW, Medium.FireFightingWater }
    };
}
