/*
 * Runs an action synchronously via the WPF application dispatcher, or directly when no application
 * exists.
 */
using System;
using System.Windows;

namespace Talrovel.Common.Threading;

public static class ThreadingHelper
{
  public static void InvokeInUiThread(Action action)
  {
    if (Application.Current != null)
    {
      Application.Current.Dispatcher.Invoke(action);
      return;
    }

    action.Invoke();
  }
}
