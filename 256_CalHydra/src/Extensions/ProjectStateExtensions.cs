using Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged;
using Talrovel.Core.Dpni.Contracts;
using System;

namespace CalHydra.Extensions
{
    internal static class ProjectStateExtensions
    {
        /// <summary>
        /// Maps the internal project state one to one, step by step: empty, network set, evaluated
        /// (captured), calculated. Any unmapped value throws.
        /// </summary>
        public static CalculationState ToCalculationState(this ProjectState projectState)
        {
            switch (projectState)
            {
                case ProjectState.Empty:
                    return CalculationState.IsEmpty;
                case ProjectState.NodeModelSet:
                    return CalculationState.HasNetwork;
                case ProjectState.Evaluated:
                    return CalculationState.IsCaptured;
                case ProjectState.Calculated:
                    return CalculationState.IsCalculated;
                default:
                    throw new ArgumentOutOfRangeException(nameof(projectState));
            }
        }
    }
}
