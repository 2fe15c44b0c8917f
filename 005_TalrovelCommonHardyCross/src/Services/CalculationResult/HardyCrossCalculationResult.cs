/*
 * Common base for calculation outcomes. The protected constructor leaves creation to the
 * subclasses.
 */
namespace Talrovel.Common.HardyCross.Services.CalculationResult
{
  public abstract class HardyCrossCalculationResult
  {
    protected HardyCrossCalculationResult() { }
  }
}
