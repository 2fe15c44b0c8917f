/*
 * An immutable product-range descriptor whose identity is its Id alone: equality and hash code
 * both come from Id, and ToString shows the display name.
 */
namespace Talrovel.ralmeria.Export.Contracts
{
	public class AssortmentData
	{
		public string Id { get; }

		public string DisplayName { get; }

		public string Currency { get; }

		public AssortmentData(string id, string displayName, string currency)
		{
			this.Id = id;
			this.DisplayName = displayName;
			this.Currency = currency;
		}

		public override string ToString()
		{
			return this.DisplayName;
		}

		public override bool Equals(object obj)
		{
			var d = obj as AssortmentData;
			if (d == null)
			{
				return false;
			}
			// Two instances with the same Id but a different DisplayName or Currency compare equal
			// and hash alike.
			return this.Id.Equals(d.Id);
		}

		public override int GetHashCode()
		{
			return this.Id.GetHashCode();
		}
	}
}
