/*
 * Holds the drinking-water heating settings: a string id and four temperatures. Unlike the system
 * temperatures, none of them is nullable, so all four are required.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Vorgaben für die (dezentrale) Trinkwassererwärmung durch die Heizung.
    /// </summary>
    [Serializable]
    public class TrinkwasserErwärmungsOptionen
    {
        /// <summary>
        /// The four Temperatur parameters are interchangeable to the compiler, so calls must keep
        /// the order PWC entry, decentral PWH without circulation, decentral PWH with circulation,
        /// then heater PWH. The id is stored as given, including null.
        /// </summary>
        public TrinkwasserErwärmungsOptionen(string gleichzeitigkeitId, Temperatur pwcEintrittsTemperatur,
            Temperatur dezentralePwhTemperaturOhneZirkulation, Temperatur dezentralePwhTemperaturMitZirkulation,
            Temperatur pwhTemperaturFürTrinkwasserErwärmer)
        {
            GleichzeitigkeitId = gleichzeitigkeitId;
            PwcEintrittsTemperatur = pwcEintrittsTemperatur;
            DezentralePwhTemperaturOhneZirkulation = dezentralePwhTemperaturOhneZirkulation;
            DezentralePwhTemperaturMitZirkulation = dezentralePwhTemperaturMitZirkulation;
            PwhTemperaturFürTrinkwasserErwärmer = pwhTemperaturFürTrinkwasserErwärmer;
        }

        public string GleichzeitigkeitId { get; }
        public Temperatur PwcEintrittsTemperatur { get; }
        public Temperatur DezentralePwhTemperaturOhneZirkulation { get; }
        public Temperatur DezentralePwhTemperaturMitZirkulation { get; }
        public Temperatur PwhTemperaturFürTrinkwasserErwärmer { get; }
    }
}
