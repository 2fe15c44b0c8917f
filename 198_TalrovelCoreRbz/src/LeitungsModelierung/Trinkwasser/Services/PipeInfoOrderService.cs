/*
 * Orders a strand's pipe infos by water type, and the supply direction in the configuration
 * decides the order. Infos on the DEND_TW, DEND_TWW and DEND_TWZ layers are grouped by layer.
 * Infos on any other layer are dropped from the result.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services
{

    internal class PipeInfoOrderService
    {
        /// <summary>
        /// Within each layer group the input order is kept. Empty input gives an empty list.
        /// </summary>
        internal IEnumerable<StrangPipeInfo> GetOrderedPipeInfos(StrangPipeInfo[] allStrangPipeInfos, RbzConfig rbzConfig)
        {
            //Bei Versorgung von Rechts - zuerst Kaltwasser,Warmwasser und Zirkulation besorgen, ansonsten umgedreht
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung == Versorgungsrichtung.Rechts)
            {
                // With supply from the right, the order is cold water (DEND_TW), then warm water
                // (DEND_TWW), then circulation (DEND_TWZ).
                var result = new List<StrangPipeInfo>();
                var kaltWasserInfos = allStrangPipeInfos.Where(p => p.Layer == "DEND_TW");
                result.AddRange(kaltWasserInfos);
                var warnWasserInfos = allStrangPipeInfos.Where(p => p.Layer == "DEND_TWW");
                result.AddRange(warnWasserInfos);
                var zirkulationsInfos = allStrangPipeInfos.Where(p => p.Layer == "DEND_TWZ");
                result.AddRange(zirkulationsInfos);
                return result;
            }

            // Any other direction reverses the groups: DEND_TWZ, DEND_TWW, DEND_TW.
            var result2 = new List<StrangPipeInfo>();
            var zirkulationsInfos2 = allStrangPipeInfos.Where(p => p.Layer == "DEND_TWZ");
            result2.AddRange(zirkulationsInfos2);
            var warnWasserInfos2 = allStrangPipeInfos.Where(p => p.Layer == "DEND_TWW");
            result2.AddRange(warnWasserInfos2);
            var kaltWasserInfos2 = allStrangPipeInfos.Where(p => p.Layer == "DEND_TW");
            result2.AddRange(kaltWasserInfos2);
            return result2;
        }
    }
}
