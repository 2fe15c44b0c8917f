/*
 * Manufacturer id stored lower-cased, with an implicit conversion from string that maps null or
 * empty to null, and ordering by culture-invariant comparison of the lower-cased values.
 */
using System;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Attributes;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract.Model
{
	public sealed class ManufacturerId : StrongType<string>, IComparable
	{
		public ManufacturerId(string value) : base(value.ToLowerInvariant()) {}
		public static implicit operator ManufacturerId(string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;

			return new ManufacturerId(value);
		}

		public int CompareTo(object obj)
		{
			// The cast throws for an argument of any other type.
			return Compare(this, (ManufacturerId)obj);
		}

		private static int Compare(ManufacturerId m1, ManufacturerId m2)
		{
			return string.Compare(m1.Value, m2.Value, StringComparison.InvariantCulture);
		}
	}
}
