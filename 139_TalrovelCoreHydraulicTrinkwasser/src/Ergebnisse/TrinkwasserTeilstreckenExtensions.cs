/*
 * Gives operating-case segment data a shortcut to its drinking-water result, fetched or created
 * through GetOrCreateGewerksErgebnis. It also defines default cold-water temperatures of 20 °C for
 * summer and 10 °C for winter.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse
{
    public static class TrinkwasserTeilstreckenExtensions
    {
        public static TrinkwasserTeilstreckenErgebnis GetTrinkwasserDaten(
            this ITeilstreckenDatenDesBetriebsFalls teilstreckenDatenDesBetriebsFalls)
        {
            return teilstreckenDatenDesBetriebsFalls
                .GetOrCreateGewerksErgebnis<TrinkwasserTeilstreckenErgebnis>();
        }

        public static readonly Temperatur KaltwasserDefaultTemperaturSommer = Temperatur.FromGradC(20);
        public static readonly Temperatur KaltwasserDefaultTemperaturWinter = Temperatur.FromGradC(10);

    }
}
