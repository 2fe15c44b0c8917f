/*
 * Provides the shared base for hydraulic services: access to a message collection and one way to
 * turn failures into fatal messages and a FatalServiceException. The generic subclass adds an
 * ordered rule set whose options are loaded once, on construction. Subclasses then run only the
 * enabled rules. HandleException records each exception, or each flattened inner exception of an
 * aggregate, as a fatal message before it throws. With recordWithoutThrow it returns instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Common.Exceptions.DitaText;
using TalrovelException = Talrovel.Common.Exceptions.TalrovelException;

namespace Talrovel.Core.Hydraulic.Services
{
    public abstract class HydraulicService<TRule> : HydraulicService where TRule : class, IServiceRule
    {
        /// <summary>
        /// Built anew on each access, so it reflects the rules' current IsEnabled options, in
        /// priority order.
        /// </summary>
        public TRule[] EnabledRules => Rules.Where(r => r.Options.IsEnabled).ToArray();

        public IEnumerable<TRule> Rules { get; private set; }

        protected HydraulicService(IEnumerable<TRule> rules, IMessageCollection messageCollection) : base(messageCollection)
        {
            // Rules with the lowest Priority come first; OrderBy is stable, so rules of equal
            // priority keep the order the caller passed in. The array is built once, so later
            // enumerations see the same rule instances.
            Rules = rules.OrderBy(r => r.Priority).ToArray();

            // Options are loaded here, before any caller reads EnabledRules, which depends on
            // them.
            LoadRuleOptions();
        }


        /// <summary>
        /// Can be called again later to reload every rule's options.
        /// </summary>
        public void LoadRuleOptions()
        {
            foreach (var rule in Rules)
            {
                rule.LoadOptions();
            }
        }
    }

    public abstract class HydraulicService
    {
        private readonly IMessageCollection _messageCollection;

        protected IMessageCollection MessageCollection => _messageCollection;

        protected HydraulicService(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Used by subclasses as a checkpoint. When the message is not a
        /// Talrovel.Messages.Services.Message, the message id passed on is null.
        /// </summary>
        protected void AbortIfServiceCreatedAnyFatalErrorMessage()
        {
            if (MessageCollection.GetLastFatalErrorMessageOfCurrentService() is { } fatalErrorMessage)
            {
                throw new FatalServiceException(DitaText.Create_Deprecated(fatalErrorMessage.Text, ((fatalErrorMessage as Talrovel.Messages.Services.Message))?.MessageId));
            }
        }

        protected void HandleException(Exception exception)
        {
            HandleException(exception, MessageCollection);
        }

        /// <summary>
        /// An aggregate with its own DitaText is thrown with that text. An aggregate with an empty
        /// Message is thrown with the last inner exception's message, or a generic German text if
        /// that is empty too. Any other exception, including an aggregate with a non-empty Message,
        /// falls through to the code below.
        /// </summary>
        public static void HandleException(Exception exception, IMessageCollection messageCollection, bool recordWithoutThrow = false)
        {
            if (exception is TalrovelAggregateException agg)
            {
                var exceptions = agg.AggregateException.Flatten().InnerExceptions.ToArray();

                foreach (var aggregatedException in exceptions)
                {
                    messageCollection.Add(aggregatedException, CreateMessageId(aggregatedException), MessageLevel.FatalError);
                }

                if (!string.IsNullOrWhiteSpace(agg.DitaText.Text))
                {
                    if (recordWithoutThrow) return;
                    throw new FatalServiceException(agg.DitaText, agg);
                }
                // Reached only when the aggregate's DitaText text is blank.
                if (string.IsNullOrWhiteSpace(exception.Message))
                {
                    if (recordWithoutThrow) return;
                    var lastException = exceptions.LastOrDefault();
                    if (!string.IsNullOrWhiteSpace(lastException?.Message))
                    {
                        throw new FatalServiceException(DitaText.Create_Deprecated(lastException.Message, CreateMessageId(lastException)), lastException);
                    }
                    throw new FatalServiceException(DitaText.Create_Deprecated("Es ist ein Fehler aufgetreten", CreateMessageId(exception)), exception);
                }
            }
            // An aggregate arriving here has already had its inner exceptions recorded, so it is
            // recorded a second time as a whole.
            messageCollection.Add(exception, CreateMessageId(exception), MessageLevel.FatalError);
            if (recordWithoutThrow) return;
            throw new FatalServiceException(DitaText.Create_Deprecated(exception.Message, CreateMessageId(exception)), exception);
        }

        private static string CreateMessageId(Exception exception)
        {
            // A TalrovelException keeps its own message id. Any other exception gets an id built
            // from its type name, for example "MSG_AuslegungInvalidOperationException".
            return (exception as TalrovelException)?.DitaText?.MessageId ?? "MSG_Auslegung" + exception.GetType().Name;
        }
    }
}
