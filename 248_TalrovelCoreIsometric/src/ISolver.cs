/*
 * Contract for choosing scaling factors under a caller-supplied weighting function.
 */
using System;

namespace Talrovel.Core.Isometric
{
    public interface ISolver
    {
        ScalingFactors Solve(ScalingFactorsChoice scalingFactorsChoice, Func<ScalingFactors, double> weightingFunction);
    }
}
