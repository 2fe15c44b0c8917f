/*
 * Resolves the supply and return temperatures a three-way mixer is set to. A value fixed on the
 * mixer itself wins; otherwise the system-wide option is used, taking the cooling-mixer option
 * when the mixer implements IKälteMischer and the heating-mixer option otherwise.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class DreiWegeMischerExtensions
    {
        public static Temperatur? TryGetEingestellteVorlaufTemperatur(this DreiWegeMischer mischer, HeizungsSystemTemperaturOptionen options)
        {
            var temperatur = mischer.Merkmale.FestgelegteVorlaufTemperatur 
                             ?? ((mischer is IKälteMischer)
                                 ? options.VorlaufTemperaturKälteMischer
                                 : options.VorlaufTemperaturMischer);
            return temperatur;
        }

        public static Temperatur? TryGetEingestellteRücklaufTemperatur(this DreiWegeMischer mischer, HeizungsSystemTemperaturOptionen options)
        {
            // Same precedence as for the supply temperature; the result is null only when the
            // mixer has no fixed value and the chosen option is null too.
            var temperatur = mischer.Merkmale.FestgelegteRücklaufTemperatur 
                             ?? ((mischer is IKälteMischer)
                                 ? options.RücklaufTemperaturKälteMischer
                                 : options.RücklaufTemperaturMischer);
            return temperatur;
        }
    }
}
