/*
 * Value types describing a sales assortment: the Assortment record, its upper-cased id, a country
 * name and a currency code. Assortment equality, its hash code and the == operators depend only on
 * Id, so two assortments with the same id but different names or currencies compare equal.
 * CountryName and Currency wrap a OneLineString, so line breaks are rejected, and Currency also
 * rejects spaces and tabs.
 */
using System;
using Talrovel.Material.Articles.Utils;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Attributes;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract.Model
{
	public sealed class Assortment : IEquatable<Assortment>
	{
		public Assortment(AssortmentId id, CountryName englishName, CountryName[] localNames, LanguageId[] languageIds, Currency currency, WorldRegion worldRegion)
		{
			Id            = id;
			EnglishName   = englishName;
			LocalNames    = localNames;
			LanguageIds    = languageIds;
			Currency      = currency;
			WorldRegion   = worldRegion;
		}

		public AssortmentId Id                  { get; }
		/// <summary>
		/// Always the English name; no local name is ever chosen here.
		/// </summary>
		public CountryName  DisplayName         => EnglishName;
		public CountryName  EnglishName         { get; }
		public CountryName[] LocalNames          { get; }
		public LanguageId[] LanguageIds          { get; }
		public Currency     Currency            { get; }
		public WorldRegion  WorldRegion         { get; }
		
		public bool Equals(Assortment other)
		{
			if(other==null)
				return false;
			// Only Id decides equality; an Assortment with a null Id makes this call throw.
			return ReferenceEquals(this, other) || Id.Equals(other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) return true;
			return Equals(obj as Assortment);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public static bool operator == (Assortment left, Assortment right)
		{
			// Static object.Equals returns true when both sides are the same reference or both
			// null, false when only one is null, and otherwise calls the overridden Equals.
			return Equals(left, right);
		}

		public static bool operator != (Assortment left, Assortment right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			return $"{Id} - {DisplayName}";
		}
	}

	public sealed class AssortmentId : StrongType<string>, IComparable
	{
		/// <summary>
		/// Upper-cases before storing, so "de" becomes "DE"; a null value throws here.
		/// </summary>
		public AssortmentId(string value) : base(value.ToUpperInvariant()) {}
		public static AssortmentId Default = new AssortmentId("DE");
		/// <summary>
		/// Maps null or empty strings to null instead of building an id, whereas the constructor
		/// throws on null.
		/// </summary>
		public static implicit operator AssortmentId(string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;

			return new AssortmentId(value);
		}

		public int CompareTo(object obj)
		{
			// The cast throws for an argument of any other type; a null argument passes the cast
			// and then fails when Compare reads its Value.
			return Compare(this, (AssortmentId)obj);
		}

		private static int Compare(AssortmentId m1, AssortmentId m2)
		{
			// Culture-invariant linguistic comparison of the upper-cased values, not an ordinal
			// one.
			return string.Compare(m1.Value, m2.Value, StringComparison.InvariantCulture);
		}
	}

	public class CountryName : StrongType<OneLineString>
	{
		public CountryName(string s) : base(new OneLineString(s))
		{
		}
	}

	public sealed class Currency : StrongType<OneLineString>
	{
		public Currency(string value) : base(new OneLineString(value))
		{
			// A null value already throws while the OneLineString argument is built, before this
			// check. "EUR" passes, while "US D" throws.
			if(value.Contains(" ") || value.Contains("\t"))
				throw new ArgumentException($"Currency may not contain spaces or tabs (value='{value}').");
			
		}
	}
}
