namespace Talrovel.Common.DomainTypes.Globalization
{
    public interface IGlobalizer
    {
        /// <summary>
        /// Liefert den Wert des Globalizers als Double.
        /// </summary>
        double? DoubleValue { get; set; }

        /// <summary>
        /// Formatierung des StringValue
        /// </summary>
        string? FormatString { get; }
        /// <summary>
        /// Ergibt dass Messung ist Metric oder Imperial.
        /// </summary>
        MeasurementSystem? MeasurementSystem { get; set; }

        /// <summary>
        /// Liefert den Wert des Globalizers als String
        /// </summary>
        string? StringValue { get; set; }

        /// <summary>
        /// Liefert die Einheit des Globalizers
        /// </summary>
        string? Unit { get; }

	    int? TryGetDecimalPlaces(Precision? precision);

        IGlobalizer? Clone(MeasurementSystem newSystem);
    }
}
