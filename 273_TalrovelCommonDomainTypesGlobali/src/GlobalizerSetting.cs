/*
 * Holds one static, settable measurement system, which starts as metric.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public static class GlobalizerSetting
    {
        public static MeasurementSystem MeasurementSystem { get; set; } = MeasurementSystem.Metric;
    }
}
