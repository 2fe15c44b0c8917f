/*
 * Records which flow paths, identified by string, count as unsizable, along with volume flows for
 * ring sections.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
	public class DimensionierbarkeitsDaten
	{
		/// <summary>
		/// A HashSet ignores duplicates, so adding the same name twice has no effect.
		/// </summary>
		public HashSet<string> NichtDimensionierbareFließwege { get; } = new HashSet<string>();
		/// <summary>
		/// Unlike the set, this map has a setter and stays null until it is assigned.
		/// </summary>
		public IDictionary<string, Volumenstrom> RingTeilstreckenVolumenströme { get; set; }
	}
}
