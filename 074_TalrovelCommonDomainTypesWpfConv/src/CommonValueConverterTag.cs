/*
 * Defines conversion tags with explicit values from 0 to 37, so a tag's number is fixed by its
 * declaration and not by its position. InBar is 0, the default of an unset tag. Comments group
 * some members by quantity.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum CommonValueConverterTag
	{
		InBar = 0,
		HPa = 1,
		Pa = 2,
		// Länge, Höhe
		Meter = 3,
		Dezimeter = 4,
		Zentimeter = 5,
		MilliMeter = 6,
		InQuadratMillimeter = 7,
		M2 = 8,
		InWatt = 9,
		kW = 10,
		KgProH = 11,
		LtrPerSecHa = 12,
		InPaProM = 13,
		InHPaProM = 14,
		MeterProSec = 15,
		// Temperatur
		GradCelsius = 16,
		// Prozent / Promille
		Prozent = 17,
		Promille = 18,
		InWert = 19,
		InCmProM = 20,
		Ltr = 21,
		InKubikmeter = 22,
		LtrProMin = 23,
		LtrProH = 24,
		M3ProH = 25,
		LtrProS = 26,
		WattProMeterKelvin = 27,
		WattProMeter = 28,
		VolumenstromG = 29,
		Leistung = 30,
		VolumenstromInLs = 31,
		VolumenstromInLh = 32,
		Temperatur = 33,
		KvWertInM3H = 34,
		PercentageValue = 35,
		LängeMm = 36,
		VolumenstromLs = 37,

	}
}
