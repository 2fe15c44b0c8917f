/*
 * Carries the drinking-water options to the pipe filters, which cast their arguments to
 * ITrinkwasserRohrFilterArgs to read TrinkwasserOptions, so callers of those filters must pass an
 * instance of this kind.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    /// <summary>
    /// Argumente für RohrFilter im Trinkwasser-Modul
    /// </summary>
    public class TrinkwasserRohrFilterArgs : ITrinkwasserRohrFilterArgs
    {
        /// <summary>
        /// Ruft die Optionen für die Dimensionierung von Trinkwasseranlagen ab.
        /// </summary>
        public TrinkwasserOptionen TrinkwasserOptions { get; }

        /// <summary>
        /// Erstellt eine neue Instanz von <see cref="TrinkwasserRohrFilterArgs"/>.
        /// </summary>
        public TrinkwasserRohrFilterArgs(TrinkwasserOptionen trinkwasserOptions)
            : base()
        {
            // Stored as given, without a null check.
            TrinkwasserOptions = trinkwasserOptions;
        }
    }
}
