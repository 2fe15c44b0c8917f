using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Contracts;

namespace Talrovel.KTS.Material.Implementation
{
    /// <summary>
    ///     Enthält die benötigten Informationen vom Hersteller für die geometrische Berechnung (Maße) und den Bezug eines Dreiwegemischers (FWM).
    /// </summary>
    internal class KtsDreiWegeMischerData : IKtsDreiWegeMischerData
    {
        public KtsDreiWegeMischerData(KvWert? kvsWert, DatanormLink datanormLink, int nennweite)
        {
            KvsWert = kvsWert;
            DatanormLink = datanormLink;
            Nennweite = nennweite;
        }

        public DatanormLink DatanormLink { get; }

        public KvWert? KvsWert { get; }

        public int Nennweite { get; }
    }
}
