/*
 * Maps the four insulation-standard identifiers to their requirement objects in a dictionary that
 * is built on the first read of Anforderungen and reused afterwards.
 */
using Talrovel.Common.BuildingServices.Insulation.ÖNorm;
using Talrovel.Common.BuildingServices.Insulation.EnEv;
using Talrovel.Common.BuildingServices.Insulation.IECC;
using Talrovel.Common.BuildingServices.Insulation.Sia;
using System.Collections.Generic;

namespace Talrovel.Common.BuildingServices.Contracts
{
    public static class DämmNormAnforderungenRepository
    {
        /// <summary>
        /// Stays null until the first read of Anforderungen fills it.
        /// </summary>
        private static IReadOnlyDictionary<DämmNormId, IDämmNormAnforderungen> _anforderungen;
        /// <summary>
        /// Each read returns a new DämmNormId, so a lookup matches the stored key only if
        /// DämmNormId compares by its value.
        /// </summary>
        public static DämmNormId EnEvDämmNormId => new DämmNormId("ENEV");
        public static DämmNormId ÖNormDämmNormId => new DämmNormId("ÖNORM");
        public static DämmNormId SiaDämmNormId => new DämmNormId("SIA");
        public static DämmNormId IeccDämmNormId => new DämmNormId("IECC");

        /// <summary>
        /// Returns the cached dictionary, and calls CreateAnforderungen and stores its result only
        /// while the field is null.
        /// </summary>
        public static IReadOnlyDictionary<DämmNormId, IDämmNormAnforderungen> Anforderungen => _anforderungen ?? (_anforderungen = CreateAnforderungen());

        private static IReadOnlyDictionary<DämmNormId, IDämmNormAnforderungen> CreateAnforderungen() =>
            new Dictionary<DämmNormId, IDämmNormAnforderungen>
            {
                [EnEvDämmNormId] = new EnEvAnforderungen(),
                [ÖNormDämmNormId] = new ÖNormAnforderungen(),
                [SiaDämmNormId] = new SiaAnforderungen(),
                [IeccDämmNormId] = new IeccAnforderungen()
            };
    }
}
