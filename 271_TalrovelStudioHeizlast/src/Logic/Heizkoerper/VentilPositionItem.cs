/*
 * Pairs a valve position with a display text for data-contract serialization; Equals and
 * GetHashCode use only Position, so items that differ only in Description count as equal in lists
 * and dictionaries.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.Logic.Heizkoerper
{
	[DataContract]
	public class VentilPositionItem
	{
		[DataMember]
		public VentilPosition Position { get; set; }
		[DataMember]
		public string Description { get; set; }

		public override bool Equals(object obj)
		{
			var cast = obj as VentilPositionItem;
			return cast != null ? cast.Position == this.Position : base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return this.Position.GetHashCode();
		}

	}
}
