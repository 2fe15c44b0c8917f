/*
 * Collects messages and runs updates on the WPF dispatcher captured at construction. It can also
 * load stored messages without adjusting their block ids.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public class DpniMessageCollection : MessageCollection
    {
        private readonly Dispatcher _currentDispatcher;

        public DpniMessageCollection() : base(true)
        {
            _currentDispatcher = Application.Current?.Dispatcher;
        }

        protected override void InvokeDispatcher(Action action)
        {
            // With no WPF application, or when already on the dispatcher thread, the action runs
            // directly. Other threads block until it runs at DataBind priority.
            if (_currentDispatcher is null || _currentDispatcher.CheckAccess())
            {
                action();
                return;
            }

            _currentDispatcher.Invoke(DispatcherPriority.DataBind, action);
        }

        public void RegisterStoredMessages(IEnumerable<IMessage> storedMessages)
        {
            try
            {
                // The finally block restores adjustment even if AddRange throws.
                AdjustMessageBlockIds = false;
                AddRange(storedMessages);
            }
            finally
            {
                AdjustMessageBlockIds = true;
            }
        }
    }
}
