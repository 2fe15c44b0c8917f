/*
 * Declares IncrementProgress, which LazyFließwegImage calls on every read of Object.
 */
namespace Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator
{
    public interface IReportGenerator
    {
        void IncrementProgress();
    }
}
