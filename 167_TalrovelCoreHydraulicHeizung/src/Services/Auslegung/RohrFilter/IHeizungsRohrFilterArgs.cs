/*
 * Extends the pipe filter arguments with the heating-specific dimensioning options that heating
 * pipe filters receive.
 */
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter
{
    public interface IHeizungsRohrFilterArgs : IRohrFilterArgs
    {
        HeizungsDimensionierungsOptionen DimensioningOptions { get; }
    }
}
