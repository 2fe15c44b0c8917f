/*
 * Runs an ordered array of rules over a section model and copies each rule's messages both into a
 * shared message collection and into the returned result. The public Execute reports progress,
 * opens a logging block and passes CancellationToken.None to the private overload. When the model
 * has no sections at all, no rule runs and the result holds no messages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung
{
    /// <summary>Service, der ein Teilstreckenmodell validiert und Validierungsfehler in Form von Messages zurückgibt.</summary>
    public abstract class TeilstreckenModellValidierungsService<TOptions> : ITeilstreckenModellValidierungsService<TOptions>
    {
        /// <summary>
        /// Rules run in array order, and their messages reach the collection and the result in that
        /// same order.
        /// </summary>
        private readonly ITeilstreckenModellValidationRule<TOptions>[] _rules;
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;

        /// <summary>Neu-Instanziierung der Klasse.</summary>
        protected TeilstreckenModellValidierungsService(
            ITeilstreckenModellValidationRule<TOptions>[] rules,
            IMessageCollection messageCollection,
            ProgressManager progressManager)
        {
            _rules = rules;
            _messageCollection = messageCollection;
            _progressManager = progressManager;
        }

        /// <summary>Validiert ein Teilstreckenmodell.</summary>
        /// <param name="teilstreckenModell">Das zu validierende Teilstreckenmodell.</param>
        /// <param name="options">Optionen für Validierungsrule</param>
        /// <returns>Ergebnis der Validierung.</returns>
        public ValidationResult Execute(TeilstreckenModell teilstreckenModell, TOptions options)
        {
            _progressManager.PublishProgress(
                new ProgressEvent(Properties.Resources.TeilstreckenModellValidierungsService_Teilstreckenmodell_überprüfen));

            using (_messageCollection.CreateLoggingBlock(GetType().Name, false))
            {
                ValidationResult res = null;

                try
                {
                    // A TalrovelException raised by a rule is handed to the shared handler, and the
                    // method then returns null instead of a result. Callers must handle null.
                    res = Execute(teilstreckenModell, CancellationToken.None, options);
                }
                catch (Messages.Contracts.TalrovelException ex)
                {
                    // Any TalrovelException thrown by a rule ends up here and stops the remaining
                    // rules; messages already added to the collection stay there.
                    HydraulicService.HandleException(ex, _messageCollection, false);
                }

                return res;
            }
        }

        private ValidationResult Execute(
            TeilstreckenModell teilstreckenModell,
            CancellationToken cancellationToken,
            TOptions options)
        {
            var result = new ValidationResult();

            if (teilstreckenModell.AlleTeilstrecken.Any())
            {
                // A second logging block with the same name is opened only when there is something
                // to validate.
                using (_messageCollection.CreateLoggingBlock(GetType().Name, false))
                {
                    foreach (var rule in _rules)
                    {
                        // The public overload always passes CancellationToken.None, so on that
                        // path this check never throws.
                        cancellationToken.ThrowIfCancellationRequested();

                        // ToList runs a lazily built rule exactly once, so the collection and the
                        // result get the same message instances.
                        var messages = rule.Execute(teilstreckenModell, options).ToList();
                        foreach (var msg in messages)
                        {
                            _messageCollection.Add(msg, true);
                        }

                        result.Messages.AddRange(messages);
                    }
                }
            }

            return result;
        }
    }
}
