using System;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Holds the options for every section type, plus the insulation standard that applies to all
    /// of them.
    /// </summary>
    [Serializable]
    public class TeilstreckenTypSpezifischeOptionen
    {
        /// <summary>
        /// The array is kept as given, so lookups by type must handle a missing entry themselves.
        /// </summary>
        public TeilstreckenTypSpezifischeOptionen(TeilstreckenTypSpezifischeOption[] teilstreckenTypen, string dämmNormId)
        {
            TeilstreckenTypen = teilstreckenTypen;
            DämmNormId = dämmNormId;
        }

        public TeilstreckenTypSpezifischeOption[] TeilstreckenTypen { get; }

        /// <summary>
        /// Der Norm-Dämm-Typ, welcher z.B. von der Dämmungsangabe bei der Erfassung genutzt wird.  
        /// </summary>
        public string DämmNormId { get; }
    }
}
