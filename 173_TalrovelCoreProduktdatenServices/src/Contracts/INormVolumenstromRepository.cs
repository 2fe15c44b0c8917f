/*
 * Contract for reading the standard design flow and flow pressure by consumer variant.
 * EntnahmeArmaturExtensions treats a null result as no table entry and falls back to the
 * manufacturer data.
 */
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Produktdaten.Services.Contracts
{
    public interface INormVolumenstromRepository
    {
        /// <summary>
        /// Die Methode ermittelt beim Auslegungsverfahren nach DIN 1988-3 die Werte aus der Tabelle Benutzungsvarianten in Abhängigkeit des Strings
        /// </summary>
        /// <param name="verbraucherVariante">Der Stringwert der Variation des Verbrauchers</param>
        /// <returns>VolumenstromUndFließdruck(auslegungsDurchfluss, auslegungsfliessdruck, istFliessdruckAktiv)</returns>
        VolumenstromUndFließdruck TryGetVolumenstromUndFließdruck(string verbraucherVariante);
    }
}
