/*
 * Options of the KTS calculation, as far as the contracts read them: the default hot-water
 * temperatures that the demand profiles start from.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Contracts.Options
{
    public class BerechnungsOptionen
    {
        public static readonly Temperatur DefaultWarmwasserTemperatur = Temperatur.FromGradC(60d);

        public static readonly Temperatur DefaultWarmwasserTemperaturDin4708 = Temperatur.FromGradC(45d);
    }
}
