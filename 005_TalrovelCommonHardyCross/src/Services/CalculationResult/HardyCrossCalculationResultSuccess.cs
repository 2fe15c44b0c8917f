/*
 * Success outcome of a calculation, carrying the iteration count it was created with.
 */
namespace Talrovel.Common.HardyCross.Services.CalculationResult
{
  public sealed class HardyCrossCalculationResultSuccess : HardyCrossCalculationResult
  {
    public int IterationCount { get; }

    public HardyCrossCalculationResultSuccess(int iterationCount)
    {
      IterationCount = iterationCount;
    }
  }
}
