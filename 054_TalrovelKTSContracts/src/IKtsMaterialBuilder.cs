/*
 * Declares a single service that maps a finished BerechnungsErgebnis to KtsMaterial entries, so it
 * can only run after a calculation.
 */
using Talrovel.KTS.Contracts.Result;

namespace Talrovel.KTS.Contracts
{
    public interface IKtsMaterialBuilder
    {
        /// <summary>
        ///     Liefert eine Liste der benötigten Materialien (Rohre, Armaturen, Pumpen, ...) für die übergebene
        ///     Dimensionierung aus.
        /// </summary>
        /// <param name="berechnungsErgebnis">Ergebnis der Berechnung</param>
        KtsMaterial[] GetKtsMaterials(BerechnungsErgebnis berechnungsErgebnis);
    }
}
