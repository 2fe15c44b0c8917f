/*
 * Defines the events raised before and after a usage type with a given id is deleted. Handlers can
 * mark the deleting event as failed through its error flag or cancel it.
 */
using Talrovel.Core.Hydraulic.Services.GewerkModel;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Events
{
    public class NutzungsartDeletingEvent : GewerkAndDocumentEvent
    {
        public string NutzungsartId { get; set; }
        public bool Error { get; set; }

        private bool _canceled = false;
        public bool Canceled { 
            get  => _canceled; 
            // The compound OR makes cancellation sticky: once any handler sets true, a later false
            // leaves it true.
            set  => _canceled |= value;     
        }

        public NutzungsartDeletingEvent(string nutzungsartId)
        {
            NutzungsartId = nutzungsartId;
        }


    }

    public class NutzungsartDeletedEvent : GewerkAndDocumentEvent
    {
        public string NutzungsartId { get; set; }

        public NutzungsartDeletedEvent(string nutzungsartId)
        {
            NutzungsartId = nutzungsartId;
        }
    }
}
