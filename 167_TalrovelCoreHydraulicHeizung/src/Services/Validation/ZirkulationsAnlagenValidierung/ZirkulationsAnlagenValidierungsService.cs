/*
 * Runs each injected circulation-system rule over one design result and adds all their messages to
 * the shared message collection. This happens inside a logging block named after the service
 * class. Only after the last rule has run does it throw FatalServiceException, if the collection
 * holds a fatal error message for the current service.
 */
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung
{
    public class ZirkulationsAnlagenValidierungsService
    {
        private readonly IZirkulationsAnlagenValidierungsRegel[] _validierungsRegeln;
        private readonly IMessageCollection _messageCollection;

        public ZirkulationsAnlagenValidierungsService(
            IZirkulationsAnlagenValidierungsRegel[] validierungsRegeln,
            IMessageCollection messageCollection)
        {
            _validierungsRegeln = validierungsRegeln;
            _messageCollection = messageCollection;
        }

        public void Validiere(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            using (_messageCollection.CreateLoggingBlock(GetType().Name, false))
            {
                // All rules run before the abort check, so messages from later rules are still
                // collected when an earlier rule found faults.
                foreach (IZirkulationsAnlagenValidierungsRegel regel in _validierungsRegeln)
                {
                    foreach (var message in regel.Validiere(auslegungsErgebnis))
                    {
                        _messageCollection.Add(message, true);
                    }
                }

                AbortIfServiceCreatedAnyFatalErrorMessage();
            }
        }

        private void AbortIfServiceCreatedAnyFatalErrorMessage()
        {
            // This is called before the using block ends. A null result lets Validiere return
            // normally; otherwise the last fatal message becomes the exception text.
            var fatalErrorMessage = _messageCollection.GetLastFatalErrorMessageOfCurrentService();
            if (fatalErrorMessage != null)
            {
                throw new FatalServiceException(fatalErrorMessage.ConvertToDitaText());
            }
        }
    }
}
