/*
 * Stores supply and return temperatures for four sources: heat generator, heating mixer, cooling
 * generator and cooling mixer, as nullable values fixed at construction.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Systemtemperaturen von Wärme- und Kälteerzeugern und Mischern; ein nicht gesetzter Wert ist null.
    /// </summary>
    [Serializable]
    public class HeizungsSystemTemperaturOptionen
    {
        /// <summary>
        /// All eight parameters share the type Temperatur?, grouped as supply then return for each
        /// source in that order. Swapping two arguments still compiles, so positional calls must
        /// keep this order exactly, and no check compares a supply value with its return value.
        /// </summary>
        public HeizungsSystemTemperaturOptionen(Temperatur? vorlaufTemperaturWärmeerzeuger, Temperatur? rücklaufTemperaturWärmeerzeuger,
            Temperatur? vorlaufTemperaturMischer, Temperatur? rücklaufTemperaturMischer,
            Temperatur? vorlaufTemperaturKälteerzeuger, Temperatur? rücklaufTemperaturKälteerzeuger,
            Temperatur? vorlaufTemperaturKälteMischer, Temperatur? rücklaufTemperaturKälteMischer)
        {
            VorlaufTemperaturWärmeerzeuger = vorlaufTemperaturWärmeerzeuger;
            RücklaufTemperaturWärmeerzeuger = rücklaufTemperaturWärmeerzeuger;
            VorlaufTemperaturMischer = vorlaufTemperaturMischer;
            RücklaufTemperaturMischer = rücklaufTemperaturMischer;
            VorlaufTemperaturKälteerzeuger = vorlaufTemperaturKälteerzeuger;
            RücklaufTemperaturKälteerzeuger = rücklaufTemperaturKälteerzeuger;
            VorlaufTemperaturKälteMischer = vorlaufTemperaturKälteMischer;
            RücklaufTemperaturKälteMischer = rücklaufTemperaturKälteMischer;
        }

        /// <summary>
        /// Each property returns exactly the constructor argument, so a caller must test HasValue
        /// before using it.
        /// </summary>
        public Temperatur? VorlaufTemperaturWärmeerzeuger { get; }
        public Temperatur? RücklaufTemperaturWärmeerzeuger { get; }
        public Temperatur? VorlaufTemperaturMischer { get; }
        public Temperatur? RücklaufTemperaturMischer { get; }
        public Temperatur? VorlaufTemperaturKälteerzeuger { get; }
        public Temperatur? RücklaufTemperaturKälteerzeuger { get; }
        public Temperatur? VorlaufTemperaturKälteMischer { get; }
        public Temperatur? RücklaufTemperaturKälteMischer { get; }
    }
}
