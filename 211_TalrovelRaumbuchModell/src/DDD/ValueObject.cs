/*
 * Base for model objects that are equal when their value is equal (room numbers, location codes,
 * usage times). The value also gives the text of the object.
 */
namespace Talrovel.Raumbuch.Modell.DDD;

public abstract class ValueObject<T>
{
    protected ValueObject(T value)
    {
        Value = value;
    }

    public T Value { get; }

    public override bool Equals(object? obj)
    {
        return obj is ValueObject<T> other && other.GetType() == GetType() && EqualityComparer<T>.Default.Equals(Value, other.Value);
    }

    public override int GetHashCode()
    {
        return Value == null ? 0 : EqualityComparer<T>.Default.GetHashCode(Value);
    }

    public override string ToString()
    {
        return Value?.ToString() ?? string.Empty;
    }

    public static bool operator ==(ValueObject<T>? left, ValueObject<T>? right)
    {
        return left is null ? right is null : left.Equals(right);
    }

    public static bool operator !=(ValueObject<T>? left, ValueObject<T>? right)
    {
        return !(left == right);
    }
}
