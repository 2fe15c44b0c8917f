/*
 * A language record pairing an id with a display name. Equality, the hash code and the ==
 * operators depend only on Id, so the display name never affects comparisons or dictionary
 * lookups.
 */
using System;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract.Model
{
	public sealed class Language : IEquatable<Language>
	{
		public Language(LanguageId id, DisplayName displayName)
		{
			Id = id;
			DisplayName = displayName;
		}

		public LanguageId Id { get; }
		public DisplayName DisplayName { get; }
		
		public bool Equals(Language other)
		{
			if(other==null)
				return false;
			return ReferenceEquals(this, other) || Id.Equals(other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) return true;
			return Equals(obj as Language);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public static bool operator ==(Language left, Language right)
		{
			// Static object.Equals handles null operands itself and calls the override only when
			// both are non-null.
			return Equals(left, right);
		}

		public static bool operator !=(Language left, Language right)
		{
			return !Equals(left, right);
		}
	}
}
