/*
 * Supplies the wastewater symbol lookup for the pipe-sequence base class by passing both queries
 * to a wastewater mapper. Symbol ids are looked up after the section type is converted with
 * AsAbwasser, and the membership test asks the same mapper.
 */
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen
{
	public class AbwasserRohrfolgeProvider : RohrfolgeProvider
	{
		#region Fields
		private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper =
			new AbwasserTeilstreckenTypToBauteilIdMapper();
		#endregion

		#region Public Methods
		public override string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium)
		{
			return _teilstreckenTypToBauteilIdMapper.GetSymbolId(teilstreckenTyp.AsAbwasser(), medium);
		}

		protected override bool IsRohrFolgeSymbolId(string symbolId)
		{
			return _teilstreckenTypToBauteilIdMapper.IsRohrFolgeSymbolId(symbolId);
		}
		#endregion
	}
}
