using Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged;
using Talrovel.Core.Dpni.Contracts;
using System;

namespace CalHydra.Extensions
{
    internal static class ProjectStateExtensions
    {
        /// <summary>
        /// Maps the internal project state one to one. Any unmapped value throws.
        /// </summary>
        public static CalculationState ToCalculationState(this ProjectState projectState)
        {
            switch (projectState)
            {
                case ProjectState.Clean:
                    return CalculationState.Clean;
                case ProjectState.Dirty:
                    return CalculationState.Dirty;
                case ProjectState.Calculating:
                    return CalculationState.Calculating;
                case ProjectState.Calculated:
                    return CalculationState.Calculated;
                default:
                    throw new ArgumentOutOfRangeException(nameof(projectState));
            }
        }
    }
}
