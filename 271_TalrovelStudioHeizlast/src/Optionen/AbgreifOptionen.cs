/*
 * Data-contract option set holding U-value choices per BauteilTyp, two flags and a wall thickness
 * in centimetres.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;

namespace Talrovel.Studio.Heizlast.Optionen
{
	[DataContract]
	public class AbgreifOptionen
	{
		public AbgreifOptionen()
		{
			this.Init();
		}

		/// <summary>
		/// Data-contract deserialization skips constructors, so Init runs here to give
		/// UWertAuswahlen a fresh dictionary.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.Init();
		}

		private void Init()
		{
			this.UWertAuswahlen = new Dictionary<BauteilTyp, string>();
		}

		[DataMember] public Dictionary<BauteilTyp, string> UWertAuswahlen { get; set; }
		[DataMember] public bool MitUhrzeigersinn { get; set; }
		[DataMember] public bool Abzugsflaeche { get; set; }
		[DataMember] public double WandstaerkeCm { get; set; }
	}
}
