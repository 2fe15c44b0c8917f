/*
 * Identifies an article by manufacturer id and article number, with value equality on both parts
 * and a hash code computed once in the constructor. Both JSON serializers build instances through
 * the two-argument constructor.
 */
using System;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract.Model
{
	/// <summary>
	/// The == operator is not overloaded, so == between two links compares references; use Equals
	/// for value comparison.
	/// </summary>
	public class ArticleLink : IEquatable<ArticleLink>
	{
		public string ManufacturerId { get; }
		public string ArticleNumber  { get; }

		private readonly int _hashCode;
		
		[Newtonsoft.Json.JsonConstructor]
		[System.Text.Json.Serialization.JsonConstructor] public ArticleLink(string manufacturerId, string articleNumber)
		{
			// Null parts are rejected here, so the rest of the class never checks the parts for
			// null.
			ManufacturerId = manufacturerId ?? throw new ArgumentNullException(nameof(manufacturerId));
			ArticleNumber  = articleNumber  ?? throw new ArgumentNullException(nameof(articleNumber));
			_hashCode      = (ManufacturerId + ";" + ArticleNumber).GetHashCode();
		}

		public bool Equals(ArticleLink other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Differing hashes mean differing values, so the string comparison runs only on hash
			// matches. ("x;y","z") and ("x","y;z") share the joined string "x;y;z" and its hash,
			// but are unequal here.
			if (_hashCode != other._hashCode) return false;
			return ManufacturerId == other.ManufacturerId && ArticleNumber == other.ArticleNumber;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			return obj is ArticleLink && Equals((ArticleLink)obj);
		}

		public override int GetHashCode() => _hashCode;
		public override string ToString() => ManufacturerId + ";" + ArticleNumber;
    }
}
