using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Contracts;

namespace Talrovel.KTS.Material.Implementation
{
    /// <summary>
    ///     Enthält die benötigten Informationen vom Hersteller für die geometrische Berechnung (Maße) und den Bezug eines Winkels.
    /// </summary>
    internal class KtsWinkelData : IKtsWinkelData
    {
        public KtsWinkelData(ZetaWert zetaWert, int nennweite)
        {
            ZetaWert = zetaWert;
            Nennweite = nennweite;
        }

        public int Nennweite { get; }

        public ZetaWert ZetaWert { get; }
    }
}
