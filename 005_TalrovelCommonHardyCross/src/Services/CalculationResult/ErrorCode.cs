/*
 * Codes for a calculation that ended by cancellation or by reaching its iteration limit.
 */
namespace Talrovel.Common.HardyCross.Services.CalculationResult
{
    public enum ErrorCode
    {
        Canceled,
        ReachedMaxIterationCount
    }
}
