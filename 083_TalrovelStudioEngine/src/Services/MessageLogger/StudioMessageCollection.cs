/*
 * Message collection whose Add shows each message as a modal warning box with an OK button, raised
 * on the UI thread through the injected dispatcher, and returns the same message to the caller.
 */
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using System.Windows;

namespace Talrovel.Studio.Engine.Services.MessageLogger
{
    /// <summary>
    /// MessageCollection for the Talrovel Studio
    /// </summary>
    class StudioMessageCollection : MessageCollection
    {
        private readonly IUiDispatcher _userInterfaceDispatcher;

        public StudioMessageCollection(IUiDispatcher userInterfaceDispatcher)
        {
            _userInterfaceDispatcher = userInterfaceDispatcher;
        }

        protected override void InvokeDispatcher(System.Action action)
        {
            _userInterfaceDispatcher.Invoke(action);
        }

        public override IMessage Add(IMessage message, bool adjustMessageBlockId = true)
        {   
            // The box is shown inside InvokeDispatcher, so it appears on the UI thread even when
            // Add is called from a worker thread.
            InvokeDispatcher(() =>
            {
                MessageBox.Show(message.Text, "Talrovel Studio", MessageBoxButton.OK, MessageBoxImage.Warning);
            });

            return message;
        }
    }
}
