/*
 * An event listing the IDs of the Bauteile concerned by changed hydraulic options; the sequence is
 * stored as passed, with no copy and no null check.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.GewerkModel;

namespace Talrovel.Core.Hydraulic.Services.Events
{
    public class HydraulikOptionenChangedEvent : GewerkAndDocumentEvent
    {
        /// <summary>Initializes a new instance of the <see cref="HydraulikOptionenChangedEvent"/> class.</summary>
        public HydraulikOptionenChangedEvent(IEnumerable<string> changedBauteilIds) { ChangedBauteilIds = changedBauteilIds; }

        public IEnumerable<string> ChangedBauteilIds { get; }
    }
}
