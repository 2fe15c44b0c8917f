/*
 * Runs an action synchronously on the WPF application's dispatcher when called from another
 * thread, and directly otherwise, including when no WPF application exists.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Common.UiServices;

namespace Talrovel.Studio.Engine.Services.UserInterface
{
    class UiDispatcher : IUiDispatcher
    {
        public void Invoke(Action action)
        {
            if (System.Windows.Application.Current != null && System.Windows.Application.Current.Dispatcher != Dispatcher.CurrentDispatcher)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
