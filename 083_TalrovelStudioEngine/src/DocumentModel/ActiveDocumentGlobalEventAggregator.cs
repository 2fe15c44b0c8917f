/*
 * Lets a client handler receive a global event only while one chosen document is the active
 * document. Subscribe wraps the handler in an action that checks ActiveDocumentService when the
 * event is published. It stores that wrapper together with the handler's method under the
 * document, then subscribes the wrapper through the base aggregator. When the document raises
 * Closed, every wrapper stored for it is unsubscribed and its entry is dropped. The interface
 * Unsubscribe instead finds one wrapper by the handler's method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.DocumentModel
{
    internal class ActiveDocumentGlobalEventAggregator : GlobalEventAggregator, IActiveDocumentEventAggregator
    {
        private readonly IFactory<IActiveDocumentService> _activeDocumentServiceFactory;
        /// <summary>
        /// Holds one list of wrapper and client-method pairs per document; OnClosedDocument removes
        /// the whole key, while the interface Unsubscribe removes only one pair.
        /// </summary>
        private readonly Dictionary<IDocument, List<InternalExternalActionPair>> _subscribedEvents
            = new Dictionary<IDocument, List<InternalExternalActionPair>>();

        /// <summary>
        /// Can only be assigned from outside; every wrapper reads it on each publish, so it must be
        /// set before any wrapped event is raised.
        /// </summary>
        public IActiveDocumentService ActiveDocumentService { private get; set; }

        public ActiveDocumentGlobalEventAggregator(IFactory<IActiveDocumentService> activeDocumentServiceFactory)
        {
            _activeDocumentServiceFactory = activeDocumentServiceFactory;
        }

        public void Subscribe<TEvent>(Action<TEvent> subscriptionAction, IDocument document) where TEvent : GlobalEvent
        {
            if (document == null)
                throw new ArgumentNullException("Das Argument 'document' darf nicht null sein.");

            // The closure captures the handler and the document, so which document is active is
            // decided when the event arrives, not at subscription time.
            var internalAction = new Action<TEvent>(
                myEvent => InvokeIfActiveDocumentIsSameAsSubscribedDocument(subscriptionAction, myEvent, document));

            // Only the handler's MethodInfo is stored, so the interface Unsubscribe matches by
            // method regardless of the delegate's target.
            RegisterDocumentAction(internalAction, subscriptionAction.Method, document);
            Subscribe<TEvent>(internalAction);
        }

        public void SubscribeForActiveDocument<TEvent>(Action<TEvent> subscriptionAction) where TEvent : GlobalEvent
        {
            // The document that is active at this call stays fixed for the subscription, and a
            // later switch does not retarget it; a null result makes Subscribe throw.
            var activeDocument = _activeDocumentServiceFactory.Create().GetActiveDocument();
            Subscribe(subscriptionAction, activeDocument);
        }

        private void RegisterDocumentAction(object registeredInternalAction, object actionPassedByClient, IDocument document)
        {
            List<InternalExternalActionPair> InternalExternalsList;
            if (!_subscribedEvents.TryGetValue(document, out InternalExternalsList))
            {
                InternalExternalsList = new List<InternalExternalActionPair>();
                _subscribedEvents.Add(document, InternalExternalsList);
            }
            InternalExternalsList.Add(new InternalExternalActionPair(registeredInternalAction, actionPassedByClient));

            // Attached once per registration; the TryGetValue check in OnClosedDocument makes any
            // further call for an already removed document do nothing.
            document.Closed += OnClosedDocument;
        }

        private void InvokeIfActiveDocumentIsSameAsSubscribedDocument<TEvent>(Action<TEvent> subscriptionAction, TEvent myEvent, IDocument subscribedDocument) where TEvent : GlobalEvent
        {
            if (subscribedDocument == ActiveDocumentService.GetActiveDocument())
                subscriptionAction.Invoke(myEvent);
        }

        private void OnClosedDocument(object sender, DocumentEventArgs args)
        {
            args.Document.Closed -= OnClosedDocument;

            List<InternalExternalActionPair> internalExternalActions;
            if (_subscribedEvents.TryGetValue(args.Document, out internalExternalActions))
            {
                _subscribedEvents.Remove(args.Document);
                foreach (var internalExternalActionPair in internalExternalActions)
                {
                    // The pair stores the wrapper as object, so dynamic lets the runtime pick
                    // Unsubscribe<TEvent> with the wrapper's real Action<TEvent> type.
                    dynamic registeredInternalAction = internalExternalActionPair.RegisteredInternalAction;
                    this.Unsubscribe(registeredInternalAction);
                }
            }
        }

        void IActiveDocumentEventAggregator.Unsubscribe<TEvent>(Action<TEvent> subscription)
        {
            foreach (var internalExternalsList in _subscribedEvents.Values)
            {
                // Lists are scanned in dictionary order and only the first matching pair is
                // removed; the Closed handler stays attached and an emptied list stays in the
                // dictionary.
                var internalExternalActionPair = internalExternalsList.FirstOrDefault(a => subscription.Method.Equals(a.ActionPassedByClient));
                if (internalExternalActionPair == null)
                    continue;

                internalExternalsList.Remove(internalExternalActionPair);
                dynamic registeredInternalAction = internalExternalActionPair.RegisteredInternalAction;

                Unsubscribe(registeredInternalAction);

                return;
            }
        }

        private class InternalExternalActionPair
        {
            public object RegisteredInternalAction { get; }
            public object ActionPassedByClient { get; }

            public InternalExternalActionPair(object registeredInternalAction, object actionPassedByClient) 
            {
                RegisteredInternalAction = registeredInternalAction;
                ActionPassedByClient = actionPassedByClient;
            }
        }
    }
}
