/*
 * Extends the general pipe filter arguments with the drinking-water options.
 */
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    public interface ITrinkwasserRohrFilterArgs : IRohrFilterArgs
    {
        /// <summary>
        /// This property has only a getter.
        /// </summary>
        TrinkwasserOptionen TrinkwasserOptions { get; }
    }
}
