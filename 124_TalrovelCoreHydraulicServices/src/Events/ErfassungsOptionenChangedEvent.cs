/*
 * The event type alone is the signal, and it adds no data to GewerkAndDocumentEvent.
 */
using Talrovel.Core.Hydraulic.Services.GewerkModel;

namespace Talrovel.Core.Hydraulic.Services.Events {
    public class ErfassungsOptionenChangedEvent : GewerkAndDocumentEvent {
    }
}
