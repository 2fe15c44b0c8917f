/*
 * Message collection that runs its updates on the dispatcher of the thread that constructed it: on
 * that thread an action runs immediately, while from any other thread Invoke blocks the caller
 * until the action has run at DataBind priority.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using System.Windows.Threading;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class DocumentMessageCollection : MessageCollection
    {
        private readonly Dispatcher _currentDispatcher;

        public DocumentMessageCollection()
        {
            this._currentDispatcher = Dispatcher.CurrentDispatcher;
        }

        protected override void InvokeDispatcher(Action action)
        {
            if (this._currentDispatcher.CheckAccess())
            {
                action.Invoke();
            }
            else
            {
                this._currentDispatcher.Invoke(DispatcherPriority.DataBind, action);
            }
        }


    }
}
