/*
 * One end of an interval in OverlapDetector's sweep, recording its position, its interval and
 * whether it is the start.
 */
using System;

namespace Talrovel.Core.Hydraulic.Validation;

internal class EventPoint : IEquatable<EventPoint>
{
    public double   Position { get; }
    public Interval Interval { get; }
    public bool     IsMin    { get; }

    public EventPoint(double position,
                      Interval interval,
                      bool     isMin)
    {
        Position = position;
        Interval = interval;
        IsMin    = isMin;
    }

    

    /// <summary>
    /// Compares Position and Interval only, not IsMin, so both ends of a zero-length interval are
    /// equal. Interval equality rounds to four decimals.
    /// </summary>
    public bool Equals(EventPoint other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        return Position.Equals(other.Position) && Equals(Interval, other.Interval);
    }

    public override bool Equals(object obj)
    {
        if (obj is null) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != this.GetType()) return false;
        return Equals((EventPoint) obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            return (Position.GetHashCode() * 397) ^ (Interval != null ? Interval.GetHashCode() : 0);
        }
    }

    public static bool operator ==(EventPoint left, EventPoint right)
    {
        return Equals(left, right);
    }

    public static bool operator !=(EventPoint left, EventPoint right)
    {
        return !Equals(left, right);
    }
}
