/*
 * An immutable, serializable point on a temperature curve: an elapsed time paired with a
 * temperature.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

[Serializable]
public class TemperatureCurvePoint
{
	public TimeSpan TimeSpan { get; }
	public Temperatur Temperature { get; }

	public TemperatureCurvePoint(TimeSpan timeSpan, Temperatur temperature)
	{
		TimeSpan = timeSpan;
		Temperature = temperature;
	}

	/// <summary>
	/// Formats as "[time / temperature]", using each value's own ToString.
	/// </summary>
	public override string ToString()
	{
		return $"[{TimeSpan} / {Temperature}]";
	}
}
