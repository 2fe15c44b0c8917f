/*
 * Searches a ScalingFactorsChoice for the combination of scaling factors that minimises a
 * caller-supplied weighting function. It first moves every factor to the same index together. It
 * then runs three rounds in which each factor alone is swept over all its values while the others
 * stay at the best found so far, once in reverse key order and once forward. A progress handler
 * can cancel the run, and Solve then returns null.
 */
using Talrovel.Common.Services.Contracts.Progress;
using System;
using System.Linq;

namespace Talrovel.Core.Isometric
{
    public class Solver : ISolver
    {   
        public event EventHandler<ProgressEventArgs> ProgressChanged;
        private const int MaxProgressUpdate = 200;
        private int _progressTotal = 0;
        private int _progressCurrent = 0;

        private const bool DbgOutput = false;

        public ScalingFactors Solve(ScalingFactorsChoice scalingFactorsChoice, Func<ScalingFactors, double> weightingFunction)
        {
            var sfKeys = scalingFactorsChoice.Select(kvp => kvp.Key).ToArray();

            _progressCurrent = 0;
            // The 6 per key matches three rounds of two sweeps, each touching every key once, plus
            // one for the final step; with 4 keys the total is 9 + 24 + 1 = 34.
            _progressTotal = 9 + 6 * sfKeys.Length + 1;

            double minWeight = double.MaxValue;
            // minWeight starts at double.MaxValue, so the first evaluated combination is accepted
            // as best unless the weighting returns NaN.
            ScalingFactorsChoice bestSolutionChoice = scalingFactorsChoice.Clone();

            // Max throws InvalidOperationException when the choice holds no factors, so at least
            // one key is required.
            var maxLength = scalingFactorsChoice.Max(sf => sf.Value.Length);
            for (int i = 0; i < maxLength; i++)
            {
                if (!IncrementProgress())
                    return null;

                sfKeys = scalingFactorsChoice.Select(kvp => kvp.Key).ToArray();
                foreach (string key in sfKeys)
                {
                    var c = scalingFactorsChoice[key];
                    c.TrySetIndex(i);
                }

                double l = i;
                minWeight = MinWeight(scalingFactorsChoice, weightingFunction, minWeight, l, ref bestSolutionChoice);
            }

            for (int j = 0; j < 3; j++)
            {
                scalingFactorsChoice = bestSolutionChoice.Clone();

                sfKeys = scalingFactorsChoice.Select(kvp => kvp.Key).ToArray();
                foreach (string key in sfKeys.AsEnumerable().Reverse())
                {
                    if (!IncrementProgress())
                        return null;

                    // Each key starts from a fresh copy of the current best, so gains found for
                    // earlier keys carry into later sweeps and a worse trial never leaks forward.
                    scalingFactorsChoice = bestSolutionChoice.Clone();
                    var c = scalingFactorsChoice[key];

                    for (int i = 0; i < c.Length; i++)
                    {
                        c.TrySetIndex(i);

                        double v = c.CurrentValue;
                        minWeight = MinWeight(scalingFactorsChoice, weightingFunction, minWeight, v, ref bestSolutionChoice);
                    }
                }
                
                scalingFactorsChoice = bestSolutionChoice.Clone();
                sfKeys = scalingFactorsChoice.Select(kvp => kvp.Key).ToArray();
                foreach (string key in sfKeys)
                {
                    if (!IncrementProgress())
                        return null;

                    scalingFactorsChoice = bestSolutionChoice.Clone();
                    var c = scalingFactorsChoice[key];
                    for (int i = 0; i < c.Length; i++)
                    {
                        var nextScalingFactors = scalingFactorsChoice.Clone();
                        c.TrySetIndex(i);
                        nextScalingFactors.Diff(scalingFactorsChoice);

                        double l = i;
                        minWeight = MinWeight(scalingFactorsChoice, weightingFunction, minWeight, l, ref bestSolutionChoice);
                    }
                }
            }

            if (!IncrementProgress())
                return null;

            return bestSolutionChoice.CurrentFactors;
        }


        private static ScalingFactors Clone(ScalingFactors scalingFactors)
        {
            return new ScalingFactors(scalingFactors.ToDictionary(kvp => kvp.Key, kvp => kvp.Value));
        }


        private static double MinWeight(ScalingFactorsChoice scalingFactorsChoice, Func<ScalingFactors, double> weightingFunction, double minWeight, double l, ref ScalingFactorsChoice bestSolutionChoice)
        {
            ScalingFactors scalingFactors = scalingFactorsChoice.CurrentFactors;
            double weight = weightingFunction(scalingFactors);

            // The <= lets a later combination of equal weight replace the earlier best. The clone
            // keeps the stored best apart from further TrySetIndex calls on the working object.
            if (weight <= minWeight)
            {
                bestSolutionChoice = scalingFactorsChoice.Clone();
                minWeight = weight;
            }

            return minWeight;
        }

        /// <returns>False if canceled. </returns>
        protected bool IncrementProgress()
        {
            _progressCurrent++;
            // Events fire only every dprog steps, which caps them at about 200: a total of 34
            // gives dprog 1 (every step), and a total of 1000 gives dprog 6.
            int dprog = _progressTotal / MaxProgressUpdate + 1;

            if (_progressCurrent % dprog != 0)
                return true;

            var proEvArg = new ProgressEventArgs(_progressTotal, _progressCurrent, null, null);
            this.ProgressChanged?.Invoke(this, proEvArg);

            // A handler cancels by setting Cancel on the event args, and every caller in Solve
            // then returns null at once.
            return !proEvArg.Cancel;
        }
    }
}
