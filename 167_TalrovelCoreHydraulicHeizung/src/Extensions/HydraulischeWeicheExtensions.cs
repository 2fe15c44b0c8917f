/*
 * Resolves the return temperature of a hydraulic separator: a value fixed in its Merkmale wins,
 * otherwise the options give the cooling or heating mixer return temperature, chosen by whether it
 * implements IKälteHydraulischeWeiche.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class HydraulischeWeicheExtensions
    {
        public static Temperatur? TryGetEingestellteRücklaufTemperatur(this HydraulischeWeiche weiche, HeizungsSystemTemperaturOptionen options)
        {
            return weiche.Merkmale.FestgelegteRücklaufTemperatur ?? (weiche is IKälteHydraulischeWeiche ? options.RücklaufTemperaturKälteMischer : options.RücklaufTemperaturMischer);
        }
    }
}
