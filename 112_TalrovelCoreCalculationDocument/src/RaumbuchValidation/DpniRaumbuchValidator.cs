/*
 * Builds one room-book validator from the room book and the room requirements. It then checks each
 * trade's calculation result against them and replaces the trade's earlier room-book findings with
 * the new ones. Other kinds of messages in the trade's list are not touched.
 */
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Messages.Contracts;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Validation;
using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Core.Calculation.Document.RaumbuchValidation
{
    /// <summary>
    /// Checks a trade's calculation against the project's room book (260's rules) and lists the findings in the trade's messages.
    /// </summary>
    public class DpniRaumbuchValidator
    {
        private readonly RbValidator _validator;

        public DpniRaumbuchValidator(Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch raumbuch, Raumanforderung[] raumanforderungen)
        {
            _validator = new RbValidationFactory().CreateValidator(raumbuch, raumanforderungen);
        }

        public void ValidateRaumbuch(IDpni dpni)
        {
            // Validation runs before the old findings are cleared, so if Validate throws, the
            // previous room-book messages stay in place.
            RbValidationResult result = _validator.Validate(dpni.GetCalculationResult());
            ClearRaumbuchMessages(dpni);
            // The concrete MessageCollection is needed for Add and Remove; any other message
            // implementation makes this cast throw InvalidCastException.
            MessageCollection messages = (MessageCollection)dpni.Messages;
            foreach (RbValidationResultItem item in result.Items)
            {
                // IsSuccess is checked first and wins even if IsFatalError is also set. An item
                // that is neither gives Error.
                MessageLevel level = item.IsSuccess ? MessageLevel.Success : item.IsFatalError ? MessageLevel.FatalError : MessageLevel.Error;
                messages.Add(new RaumbuchValidationMessage(item.Message, item.Id.ToString(), level));
            }
        }

        public static void ClearRaumbuchMessages(IDpni dpni)
        {
            MessageCollection messages = (MessageCollection)dpni.Messages;
            // ToArray takes a snapshot so that removing messages does not change the collection
            // while it is being enumerated.
            foreach (RaumbuchValidationMessage message in messages.OfType<RaumbuchValidationMessage>().ToArray())
            {
                messages.Remove(message);
            }
        }
    }
}
