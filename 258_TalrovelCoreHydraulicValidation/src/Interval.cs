/*
 * Height range used for cylinders and as a hash-set key, with equality rounded to four decimals.
 */
using System;

namespace Talrovel.Core.Hydraulic.Validation;

public class Interval : IEquatable<Interval>
{
    public double Min { get; }
    public double Max { get; }
    public double MidPoint => 0.5 * (Min + Max);

    public Interval(double min, double max)
    {
        // A zero-length range, where min equals max, is allowed.
        if (min > max) throw new ArgumentException("Das Minimum des Intervalls darf nicht größer als das Maximum sein.");

        Min = min;
        Max = max;
    }
    
    /// <summary>
    /// Ends are compared after formatting to four decimals, so 1.00004 and 1.0 both become 1.0000
    /// and match. GetHashCode uses the same strings, so hashing agrees with Equals.
    /// </summary>
    public bool Equals(Interval other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        return AsString(Min).Equals(AsString(other.Min)) && AsString(Max).Equals(AsString(other.Max));
    }

    private static string AsString(double a) => $"{a:F4}";

    public override bool Equals(object obj)
    {
        if (obj is null) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != this.GetType()) return false;
        return Equals((Interval) obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            return (AsString(Min).GetHashCode() * 397) ^ AsString(Max).GetHashCode();
        }
    }

    public static bool operator ==(Interval left, Interval right)
    {
        return Equals(left, right);
    }

    public static bool operator !=(Interval left, Interval right)
    {
        return !Equals(left, right);
    }

    /// <summary>
    /// Half-open: Min is inside and Max is not, so [0, 3] contains 0 but not 3.
    /// </summary>
    public bool Contains(double x)
    {
        return x < Max && x >= Min;
    }

    public override string ToString() => $"[{Min}, {Max}]";
}
