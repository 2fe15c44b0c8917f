/*
 * Immutable holder of an iteration count and a maximum iteration count, both fixed by the
 * constructor.
 */
namespace Talrovel.Common.HardyCross.Services {
    public class HardyCrossCalculationInfo {
        public int IterationCount { get; }
        public int MaxIterationCount { get; }

        public HardyCrossCalculationInfo(int iterationCount, int maxIterationCount) {
            IterationCount = iterationCount;
            MaxIterationCount = maxIterationCount;
        }
    }
}
