/*
 * Failure outcome of a calculation, carrying the error code it was created with.
 */
namespace Talrovel.Common.HardyCross.Services.CalculationResult
{
  public sealed class HardyCrossCalculationResultError : HardyCrossCalculationResult
  {
    public ErrorCode ErrorCode { get; }

    public HardyCrossCalculationResultError(ErrorCode errorCode)
    {
      ErrorCode = errorCode;
    }
  }
}
