using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Tabellarisch;

namespace Talrovel.KTS.Extensions
{
    public static class EntnahmeExtensions
    {
        /// <summary>
        /// Berechnet die entstehende Leistung bei der Zapfung der Entnahme mit den übergebenen TWarm- und TKalt-Temperaturen.
        /// </summary>
        /// <param name="entnahme">Die zu berechnende Entnahme.</param>
        /// <param name="temperaturKw">Die TKalt-Temperatur.</param>
        /// <param name="temperaturWw">Die TWarm-Temperatur.</param>
        /// <returns>Entstehende Leistung.</returns>
        public static Leistung GetLeistung(this Entnahme entnahme, Temperatur temperaturKw, Temperatur temperaturWw)
        {
            if (entnahme is ZusätzlicheEntnahme zusätzlicheEntnahme)
            {
                return Wasser.Fluid.ConvertVolumenstromToLeistung(entnahme.Volumenstrom, temperaturKw, zusätzlicheEntnahme.Auslauftemperatur)
                       * zusätzlicheEntnahme.Anzahl * zusätzlicheEntnahme.GleichzeitigkeitOptionen.Value;
            }

            if (entnahme.IsEnabled)
            {
                return Wasser.Fluid.ConvertVolumenstromToLeistung(entnahme.Volumenstrom, temperaturKw, temperaturWw);
            }

            return Leistung.FromWatt(0);
        }
    }
}
