/*
 * Routes work onto the application's interface dispatcher. Both methods compare the given
 * dispatcher with Application.Current.Dispatcher. ExecuteInUiThread runs the action synchronously,
 * either directly or through Dispatcher.Invoke. StarteAusführungImUiThread returns a task: it
 * queues the callback with BeginInvoke when called from another dispatcher, and otherwise hands it
 * to the thread pool. When no Application exists, both take the direct path.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Talrovel.Ui.Wpf
{
  /// <summary>
  /// Extension methods on <see cref="Dispatcher"/>.
  /// </summary>
  public static class DispatcherExtensions
  {
    /// <summary>
    /// Führt die angegebene ACtion im UI-Thread aus.
    /// Wenn der aktuelle Dispatcher dem der Application entspricht, wird die Action
    /// ganz normal synchron aufgerufen. Andernfalls wird diese synchron über
    /// Application.Current.Dispatcher ausgeführt.
    /// </summary>
    /// <param name="dispatcher">Ausgangspunkt für den Aufruf. Der Wert wird nur mit dem Dispatcher
    /// der Application verglichen. Typischer Weise wird der Dispatcher über <see cref="Dispatcher.CurrentDispatcher"/>
    /// ermittelt.</param>
    /// <param name="action">Die Action, welche im UI-Thread auszuführen ist.</param>
    public static void ExecuteInUiThread(this Dispatcher dispatcher, Action action)
    {
      // With no WPF Application running, Application.Current is null and the action simply runs on
      // the calling thread.
      if (Application.Current != null && Application.Current.Dispatcher != dispatcher)
      {
        // Invoke blocks the caller until the action has finished on the interface thread.
        Application.Current.Dispatcher.Invoke(action);
      }
      else
      {
        action();
      }
    }

    /// <summary>
    /// Starte die angegebene Action asynchron im UI-Thread und gibt einen Task zurück. Wenn bereits im
    /// UI-Thread, dann wird die Action direkt mittels <see cref="Task.Run" /> gestartet und der entsprechende Task
    /// wird zurückgeliefert
    /// </summary>
    /// <typeparam name="TReturnType">Gibt den Rückgabetype des Callbacks/ der Action an. Dieser wird
    /// als Returnwert des weitergegebenen Tasks gesetzt.</typeparam>
    /// <param name="dispatcher">Ausgangspunkt für den Aufruf. Der Wert wird nur mit dem Dispatcher
    /// der Application verglichen. Typischer Weise wird der Dispatcher über <see cref="Dispatcher.CurrentDispatcher"/>
    /// ermittelt.</param>
    /// <param name="callback">Callback, welcher asynchron im UI-Thread ausgeführt wird.</param>
    public static Task<TReturnType> StarteAusführungImUiThread<TReturnType>(this Dispatcher dispatcher, Func<TReturnType> callback)
    {
      if (Application.Current != null && Application.Current.Dispatcher != dispatcher)
      {
        var completion = new TaskCompletionSource<TReturnType>();

        // The task completes only once the queued callback has finished on the interface
        // thread, with its value or its exception.
        Application.Current.Dispatcher.BeginInvoke(() =>
        {
          try { completion.SetResult(callback()); }
          catch (Exception ex) { completion.SetException(ex); }
        });

        return completion.Task;
      }

      // On this path the callback runs on a thread-pool thread, not on the interface thread.
      return Task<TReturnType>.Run(callback);
    }
  }
}
