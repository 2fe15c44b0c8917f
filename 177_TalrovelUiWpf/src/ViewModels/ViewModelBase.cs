/*
 * Base for view models. It raises PropertyChanged on the interface thread, either synchronously
 * through DispatcherInvoke or asynchronously as a task. Its IDataErrorInfo members report no
 * errors until a subclass overrides them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Talrovel.Ui.Wpf.ViewModels
{
  public class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
  {
    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>Gets an error message indicating what is wrong with this object.</summary>
    /// <value></value>
    /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
    public virtual string Error => null;

    /// <summary>
    /// Gets the error message for the property with the given name.
    /// </summary>
    /// <value></value>
    public virtual string this[string columnName] => null;

    /// <summary>
    /// Kapselt die notwendigen Maßnahmen bei der Benachrichtigung über geänderte Eigenschaften
    /// im UI-Thread.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // Without subscribers, the dispatch to the interface thread is skipped.
      if (PropertyChanged == null)
        return;

      // Checked again inside because handlers can unsubscribe before the queued call runs.
      DispatcherInvoke(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
    }

    /// <summary>
    /// Löst <see cref="PropertyChanged"/> asynchron im UI-Thread aus.
    /// </summary>
    protected Task<bool> BeginInvokeOnPropertyChanged(string propertyName)
    {
      // Returns null rather than a completed task when nobody is subscribed, so callers that await
      // it must check. On the interface thread the event is raised on a thread-pool thread by the
      // extension.
      return PropertyChanged == null 
        ? null 
        : Dispatcher.CurrentDispatcher.StarteAusführungImUiThread(() =>
        {
          PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
          return true;
        });
    }

    /// <summary>
    /// Dispatchers the invoke.
    /// </summary>
    /// <param name="action">The action.</param>
    protected virtual void DispatcherInvoke(Action action)
    {
      // Dispatcher.CurrentDispatcher belongs to the calling thread and is only compared with the
      // application's dispatcher.
      Dispatcher.CurrentDispatcher.ExecuteInUiThread(action);
    }
  }
}
