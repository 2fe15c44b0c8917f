namespace Talrovel.Common.DomainTypes.Globalization
{
	/// <summary>
	/// Merkmal Globalisierung.
	///
	/// Gibt an ob Messung Metric oder Imperial ist.
	/// </summary>
	public enum MeasurementSystem
	{
		None,

		Metric,

		Imperial,

		UsCustomary
	}
}
