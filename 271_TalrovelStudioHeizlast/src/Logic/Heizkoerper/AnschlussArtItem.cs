/*
 * Pairs a connection-type value with a display text for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.Logic.Heizkoerper
{
	[DataContract]
	public class AnschlussArtItem
	{
		[DataMember]
		public AnschlussArt AnschlussArt {get;set;}
		[DataMember]
		public string Description { get; set; }

		/// <summary>
		/// Equality looks only at AnschlussArt, so items with different descriptions compare equal;
		/// a non-item or null argument falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			var cast = obj as AnschlussArtItem;
			return cast != null ? cast.AnschlussArt == this.AnschlussArt : base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return this.AnschlussArt.GetHashCode();
		}
	}
}
