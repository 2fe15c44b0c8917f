/*
 * Holds the branch index and branch angle that BestimmeAbzweig stores for a T-piece; both are null
 * until set.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
	[Serializable]
    public class TstückMerkmale : BauteilMerkmale
	{
        [UserValueProperty]
		public int? IndexVonAbzweig { get; set; }

		[UserValueProperty]
		public Winkel? AbzweigWinkel { get; set; }
	}
}
