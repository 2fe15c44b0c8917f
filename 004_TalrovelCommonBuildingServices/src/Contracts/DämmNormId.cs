/*
 * Keeps one non-empty text, upper-cased once when it is built, and every equality, hash and string
 * check then works on that stored text alone.
 */
using System;

namespace Talrovel.Common.BuildingServices.Contracts;

public class DämmNormId : IEquatable<DämmNormId>
{
    public string Id { get; }

    public DämmNormId(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            throw new ArgumentException(nameof(id));
        }
        // ToUpper uses the current culture. Equals and GetHashCode then compare this stored text
        // ordinally, so "din" and "DIN" match.
        Id = id.ToUpper();
    }

    public override bool Equals(object? obj)
    {
	    return obj is DämmNormId other && other.Id == Id;
	}

	private bool Equals(DämmNormId other)
	{
		return other != null && string.Equals(Id, other.Id);
	}

	public override int GetHashCode()
	{
		return Id.GetHashCode();
	}

	public override string ToString()
    {
        return Id;
    }

	/// <summary>
	/// Typed comparisons go to the private overload, which returns false for null.
	/// </summary>
	bool IEquatable<DämmNormId>.Equals(DämmNormId other)
	{
		return Equals(other);
	}
}
