using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The recalculation of the ring mains after the drinking-water sizing was cancelled (079's ring main
        /// completion service).
        /// </summary>
        public static DitaText TW_AbbruchRingleitungsNachberechnung() => DitaTextLookup.GetDitaText("TW_AbbruchRingleitungsNachberechnung", new Dictionary<string, object>());

        /// <summary>
        /// No product of the product series fits the safe (079's safe design).
        /// </summary>
        public static DitaText TW_KeinPassendesTresorProdukt() => DitaTextLookup.GetDitaText("TW_KeinPassendesTresorProdukt", new Dictionary<string, object>());

        /// <summary>
        /// A flat transfer station is in the network, but no flushing path ends at a flushing valve C (079's LWÜ
        /// check).
        /// </summary>
        public static DitaText TW_KeinSpuelventilCFliesswegLWUE() => DitaTextLookup.GetDitaText("TW_KeinSpuelventilCFliesswegLWUE", new Dictionary<string, object>());
    }
}
