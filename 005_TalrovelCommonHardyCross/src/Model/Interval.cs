using System;

namespace Talrovel.Common.HardyCross.Model
{
  /// <summary>
  /// Intervall (min, max), dessen Grenzen null sein können.
  /// </summary>
  public class Interval
  {
    public Interval(double? minimum, double? maximum)
    {
      Minimum = minimum;
      Maximum = maximum;
    }

    public Interval() : this(null, null)
    {
    }

    /// <summary>
    /// Minimum
    /// </summary>
    public double? Minimum { get; }

    /// <summary>
    /// Maximum
    /// </summary>
    public double? Maximum { get; }

    /// <summary>
    /// Gibt das Intervall aus der Schnittmenge der beiden Intervalle wieder.
    /// </summary>
    /// <param name="interval"></param>
    /// <returns></returns>
    public Interval IntersectWith(Interval interval)
    {
      double? min = null;
      if (interval.Minimum != null && Minimum != null)
        min = Math.Max(Minimum.Value, interval.Minimum.Value);
      else
        min = Minimum ?? interval.Minimum;

      double? max = null;
      if (interval.Maximum != null && Maximum != null)
        max = Math.Min(Maximum.Value, interval.Maximum.Value);
      else
        max = Maximum ?? interval.Maximum;

      return new Interval(min, max);
    }

    public override string ToString()
    {
      return $"interval: {Minimum} -- {Maximum}";
    }
  }
}
