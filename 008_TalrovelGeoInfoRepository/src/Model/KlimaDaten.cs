/*
 * Immutable holder for two temperatures of one postcode. Either may be null where the source table
 * held "-". GeoInfoRepository builds these only while loading its climate table.
 */
namespace Talrovel.GeoInfoRepository.Model
{
    /// <summary>
    /// Klassenobjekt für alle Klimadaten
    /// </summary>
    public class KlimaDaten
    {
        /// <summary>
        /// Initialisiert ein neues Klimadatenobjekt.
        /// </summary>
        /// <param name="mindestAußentemperatur">Mindestaußentemperatur.</param>
        /// <param name="durchschnittsTemperatur">Durchschnittliche Außentemperatur.</param>
        public KlimaDaten(double? mindestAußentemperatur, double? durchschnittsTemperatur)
        {
            MindestAußentemperatur = mindestAußentemperatur;
            DurchschnittsTemperatur = durchschnittsTemperatur;
        }

        /// <summary>
        /// Mindestaußentemperatur.
        /// </summary>
        public double? MindestAußentemperatur { get; }

        /// <summary>
        /// Mittlere Tiefsttemperatur Jahr.
        /// </summary>
        public double? DurchschnittsTemperatur { get; }
    }
}
