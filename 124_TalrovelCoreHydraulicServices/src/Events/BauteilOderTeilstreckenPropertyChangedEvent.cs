/*
 * An event that carries the Bauteil or the Teilstrecke whose property changed; both properties can
 * be set after construction and default to null.
 */
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.Events
{
    public class BauteilOderTeilstreckenPropertyChangedEvent :
        GewerkAndDocumentEvent
    {
        public IRohrnetzBauteil Bauteil { get; set; }

        public Teilstrecke Teilstrecke { get; set; }
    }
}
