/*
 * Contract for converting component and segment characteristics to and from byte arrays.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Persistence
{
	public interface IHydraulicPersistenceManager
	{
		BauteilMerkmale LoadBauteilMerkmale(byte[] bytes);
		byte[] SaveBauteilMerkmale(BauteilMerkmale merkmale);
		/// <summary>
		/// Segment characteristics travel as a dictionary keyed by string, both when loading and
		/// when saving.
		/// </summary>
		IDictionary<string, TeilstreckenMerkmale> LoadTeilstreckenMerkmale(byte[] bytes);
		byte[] SaveTeilstreckenMerkmale(IDictionary<string, TeilstreckenMerkmale> merkmaleDictionary);
	}
}
