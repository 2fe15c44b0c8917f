/*
 * Exposes a MessagesControl as a tool view that a host can display: the host takes the control
 * from GetControl, feeds it a quick-fix factory and message sources through InitMessages, and is
 * asked to show this view whenever the control raises its activate or show events. Message sources
 * are merged into one composite collection.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Talrovel.Common.QuickFixes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.ViewManagement;
using Talrovel.Common.WpfTelerik.Controls.Messages.Views;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.MessageView
{
    public class MessageToolView : IControlContainer, ISelfDisplayingContainer
    {
        private readonly MessagesControl _messagesControl = new MessagesControl();

        public MessageToolView()
        {
            // Both control events map to the same request carrying this view's fixed id; with no
            // ShowControl subscriber the null-conditional invoke does nothing.
            _messagesControl.ActivateMessagesView += (s, e) => ShowControl?.Invoke(this, ControlId);
            _messagesControl.ShowMessagesView += (s, e) => ShowControl?.Invoke(this, ControlId);
        }

        public event EventHandler<ControlId> ShowControl;

        public ControlId ControlId
        {
            get { return DpniBaseControls.MessageView; }
        }

        public UIElement GetControl()
        {
            return _messagesControl;
        }

        /// <summary>
        /// Each call replaces the factory and the whole collection; calling with no collections
        /// yields an empty composite.
        /// </summary>
        public void InitMessages(IQuickFixComposition quickFixFactory, params IEnumerable<IMessage>[] messageCollections)
        {
            _messagesControl.QuickFixFactory = quickFixFactory;
            _messagesControl.MessageCollection = CreateMessageCollection(messageCollections);
        }

        public bool IsControlValid()
        {
            return true;
        }


        public bool IsDefaultForPerspective(string perspective)
        {
            return false;
        }

        private static IEnumerable<IMessage> CreateMessageCollection(IEnumerable<IMessage>[] messageCollections)
        {
            var result = new CompositeMessageCollection();

            foreach (var messageCollection in messageCollections)
            {
                // Null sources are skipped, so callers may pass optional collections directly.
                if (messageCollection != null)
                {
                    result.AddMessageCollection(messageCollection);
                }
            }

            return result;
        }
    }
}
