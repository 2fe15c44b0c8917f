/*
 * Runs every distribution-system validation rule against a design result and gathers their
 * messages in a shared message collection. Rules run in array order inside one logging block named
 * after the concrete service type. After all rules have run, the service throws if the collection
 * holds a fatal error for the current service.
 */
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.HydraulischesVerteilsystemValidierung
{
    public class HydraulischeVerteilsystemeValidierungsService
    {
        private readonly IHydraulischesVerteilsystemValidierungsRegel[] _validierungsRegeln;
        private readonly IMessageCollection _messageCollection;

        public HydraulischeVerteilsystemeValidierungsService(
            IHydraulischesVerteilsystemValidierungsRegel[] validierungsRegeln,
            IMessageCollection messageCollection)
        {
            _validierungsRegeln = validierungsRegeln;
            _messageCollection = messageCollection;
        }

        public void Validiere(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            // The block scopes the messages to this service, and the fatal-error lookup at the end
            // relies on that scope. When that method throws, using still disposes the block.
            using (_messageCollection.CreateLoggingBlock(GetType().Name, false))
            {
                foreach (var regel in _validierungsRegeln)
                {
                    // Enumerating here is what runs lazily written rules, so their messages exist
                    // only after this loop.
                    foreach (var message in regel.Validiere(auslegungsErgebnis))
                    {
                        _messageCollection.Add(message);
                    }
                }

                // The check comes after every rule, so all rules report before validation stops.
                AbortIfServiceCreatedAnyFatalErrorMessage();
            }
        }

        private void AbortIfServiceCreatedAnyFatalErrorMessage()
        {
            var fatalErrorMessage = _messageCollection.GetLastFatalErrorMessageOfCurrentService();

            if (fatalErrorMessage != null)
            {
                throw new FatalServiceException(fatalErrorMessage.ConvertToDitaText());
            }
        }
    }
}
