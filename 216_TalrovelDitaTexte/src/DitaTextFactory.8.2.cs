/*
 * Builds the Portuguese message for a return temperature above the flow temperature, showing both
 * values.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Bitte auf Plausibilität des Temperatur prüfen
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            // The values appear as flow/return, so "55" and "70" give "(temperatura do sistema
            // 55/70)"; no unit is added.
            return new DitaText($"Verificar a plausibilidade das entradas de temperatura (temperatura do sistema {vorlauftemperatur}/{rücklauftemperatur})",
                BuildLayout($"  As temperaturas de fluxo devem ser sempre superiores à temperatura de retorno.   "
               ),
                relatedGuid: nameof(RuecklaufTemperaturGroesserVorlauftemperatur));
        }
    }
}
